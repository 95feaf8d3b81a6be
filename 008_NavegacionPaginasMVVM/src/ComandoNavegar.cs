/*
 * Passes a bound command's parameter, as a string, to the view model's Navegar; execution is
 * always allowed.
 */
using System;
using System.Windows.Input;

namespace NavegacionPaginasMVVM
{
    public class ComandoNavegar : ICommand
    {
        public ViewModel vistaModelo { get; set; }

        public ComandoNavegar(ViewModel miModeloVista)
        {
            vistaModelo = miModeloVista;
        }

        public bool CanExecute(object parameter)
        {
            return true;    
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // ToString is called directly on the parameter, so a null parameter throws before any
            // navigation happens.
            string paginaDestino = parameter.ToString();
            this.vistaModelo.Navegar(paginaDestino);
        }
    }
}
