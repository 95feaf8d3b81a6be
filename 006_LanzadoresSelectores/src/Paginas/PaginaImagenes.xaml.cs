/*
 * Lets the user pick a photo, shows it in imgRespuesta and then opens the share screen for the
 * same file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System.Windows.Media.Imaging;

namespace LanzadoresSelectores
{
    public partial class PaginaImagenes : PhoneApplicationPage
    {
        public PaginaImagenes()
        {
            InitializeComponent();
        }

        private void btnGaleria_Click(object sender, RoutedEventArgs e)
        {
            PhotoChooserTask tareaFoto = new PhotoChooserTask();
            tareaFoto.Completed += new EventHandler<PhotoResult>(tareaImagen_Completed);
            tareaFoto.Show();
        }

        void tareaImagen_Completed(object sender, PhotoResult e)
        {
            // A cancelled choice or a missing stream stops here, so neither the image nor the
            // share screen is touched.
            if (e.TaskResult != TaskResult.OK || e.ChosenPhoto == null)
                return;

            BitmapImage imagen = new BitmapImage();
            imagen.SetSource(e.ChosenPhoto);
            imgRespuesta.Source = imagen;

            ShareMediaTask tareaCompartirMedia = new ShareMediaTask();
            // The share task takes the photo's original file path, not the stream already used for
            // display.
            tareaCompartirMedia.FilePath = e.OriginalFileName;
            tareaCompartirMedia.Show();
        }
    }
}
