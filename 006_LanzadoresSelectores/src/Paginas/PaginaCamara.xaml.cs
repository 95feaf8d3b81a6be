/*
 * Lets the user take a photo with the phone camera and show it on the page: a button click starts
 * a capture task, and its completion handler decodes the returned photo stream into the image
 * control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System.Windows.Media.Imaging;

namespace LanzadoresSelectores
{
    public partial class PaginaCamara : PhoneApplicationPage
    {
        public PaginaCamara()
        {
            InitializeComponent();
        }

        private void btnCamara_Click(object sender, RoutedEventArgs e)
        {
            CameraCaptureTask tareaCamara = new CameraCaptureTask();
            // Subscribing before Show lets the captured photo reach tareaCamara_Completed when the
            // camera returns.
            tareaCamara.Completed += new EventHandler<PhotoResult>(tareaCamara_Completed);
            tareaCamara.Show();
        }

        void tareaCamara_Completed(object sender, PhotoResult e)
        {
            // Both a cancelled capture and a missing stream leave the image that was shown before
            // unchanged.
            if (e.TaskResult != TaskResult.OK || e.ChosenPhoto == null)
                return;

            BitmapImage imagen = new BitmapImage();
            imagen.SetSource(e.ChosenPhoto);
            imgRespuesta.Source = imagen;
        }
    }
}
