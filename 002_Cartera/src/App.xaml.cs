using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Navigation;

namespace Cartera
{
    /// <summary>
    /// Proporciona el comportamiento específico de la aplicación para complementar la clase Application predeterminada.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Proporciona acceso fácil al marco raíz de la aplicación Phone.
        /// </summary>
        /// <returns>El marco raíz de la aplicación Phone.</returns>
        public static PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Constructor para el objeto Application.
        /// </summary>
        public App()
        {
            // Controlador global para excepciones no detectadas. 
            UnhandledException += Application_UnhandledException;

            // Inicialización Silverlight estándar
            InitializeComponent();

            // Inicialización específica de teléfono
            InitializePhoneApplication();

            // Inicializar la información de idioma
            InitializeLanguage();

            // Mostrar información de creación de perfiles para grafos Silverlight durante la depuración.
            if (Debugger.IsAttached)
            {
                // Mostrar los contadores de frecuencia actual.
                Application.Current.Host.Settings.EnableFrameRateCounter = true;

                // Hacer que la aplicación de teléfono no esté pausada cuando el depurador está adjunto.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }

        }

        /// <summary>
        /// The empty lifetime handlers must stay because App.xaml wires them by name.
        /// </summary>
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // Código que se ejecuta cuando la aplicación se activa (se trae al primer plano)
        // Esta opción no se invoca la primera vez que se inicia la aplicación.

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // Código que se ejecuta cuando la aplicación se desactiva (se envía a segundo plano)
        // Esta opción no se invoca cuando la aplicación se cierra.
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // Código que se ejecuta cuando la aplicación se cierra (al pulsar Atrás)
        // Esta opción no se invoca cuando la aplicación se desactiva.
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // Código que se ejecuta si se produce un error de navegación
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Navigation failures only break into the debugger; without one attached nothing else
            // is done here.
            if (Debugger.IsAttached)
            {
                // Se ha producido un error de navegación: Ir al depurador
                Debugger.Break();
            }
        }

        // Código que se ejecuta por excepciones no detectadas.
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // The exception is not marked handled, so outside the debugger the app still
            // terminates.
            if (Debugger.IsAttached)
            {
                // Se ha producido una excepción no detectada: Ir al depurador
                Debugger.Break();
            }
        }

        // Evitar la inicialización doble
        private bool phoneApplicationInitialized = false;

        // No agregue ningún código adicional a este método
        private void InitializePhoneApplication()
        {
            // Guards against building a second frame and wiring handlers twice.
            if (phoneApplicationInitialized)
                return;

            // Crear el marco pero no establecerlo como RootVisual; esto permite que la pantalla
            // de presentación permanezca activa hasta que la aplicación esté lista para la representación.
            RootFrame = new PhoneApplicationFrame();
            // RootVisual is set only after the first navigation completes, so the splash screen
            // stays until the first page is ready.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Gestionar errores de navegación
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // Gestionar restablecimiento de solicitudes de estado
            RootFrame.Navigated += CheckForResetNavigation;

            // Asegurarse de que no hemos vuelto a inicializar
            phoneApplicationInitialized = true;
        }

        // No agregue ningún código adicional a este método
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Establecer RootVisual para permitir el dibujo de la aplicación
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Quitar controlador porque ya no lo necesitamos
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        /// <summary>
        /// A Reset navigation arms a one-shot handler that clears the back stack on the navigation
        /// that follows it.
        /// </summary>
        private void CheckForResetNavigation(object sender, NavigationEventArgs e)
        {
            // Si el estado de la aplicación se está restableciendo:
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Reset)
            {
                // Volver a conectar el controlador
                RootFrame.Navigated += ClearBackStackAfterReset;
            }
        }

        /// <summary>
        /// Unhooks itself first so it runs once per reset, even when the mode check below returns
        /// early.
        /// </summary>
        private void ClearBackStackAfterReset(object sender, NavigationEventArgs e)
        {
            // Quitar el controlador para que no se vuelva a invocar
            RootFrame.Navigated -= ClearBackStackAfterReset;

            // Solo borrar la pila en navegaciones nuevas o actualizaciones
            if (e.NavigationMode != System.Windows.Navigation.NavigationMode.New &&
                e.NavigationMode != System.Windows.Navigation.NavigationMode.Refresh)
                return;

            // Eliminar entradas de pila de vuelta atrás adicionales
            while (RootFrame.RemoveBackEntry() != null)
            {
                //No se requieren operaciones explícitas en el cuerpo del bucle.
            }
        }

        // Inicializar la información de idioma
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Esta aplicación de ejemplo no requiere una gestión de excepciones sofisticada.")]
        private void InitializeLanguage()
        {
            // The resource strings must name a valid culture and a FlowDirection member, such as
            // "LeftToRight", or Enum.Parse throws.
            try
            {
                // Establecer el idioma de la mostrada en la propiedad RootFrame de cada ventana
                // con información reconocida en cuanto a cultura culture en la app.xaml.
                RootFrame.Language = XmlLanguage.GetLanguage(Cartera.Resources.AppResources.ResourceLanguage);

                //Establecer la dirección de flujo de todos los elementos del marco
                //con base en ResourceFlowDirection y ResourceLanguage
                FlowDirection flow = (FlowDirection)Enum.Parse(typeof(FlowDirection), Cartera.Resources.AppResources.ResourceFlowDirection);
                RootFrame.FlowDirection = flow;
            }
            catch
            {
                // Si se produce una excepción al tratar de establecer propiedades de
                // lenguaje, iniciar en modo de depuración y detener aquí. Esta excepción puede
                // ocurrir durante el desarrollo si no se establecen los valores correctos para la
                // la cadena Culture y las correspondientes en los archivos de recursos de idioma
                // correspondientes.
                if (Debugger.IsAttached)
                {
                    // La configuración incorrecta de la información de idioma ha ocasionado un error. Se detiene:
                    Debugger.Break();
                }

                // Rethrown so a bad language setup stops startup instead of running with wrong
                // settings.
                throw;
            }
        }
   }
}
