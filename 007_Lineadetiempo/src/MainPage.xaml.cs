/*
 * Fills lstTweets from the Tweets.xml resource, one VistaTweet per tweet element. When the
 * selection changes, it copies the selected tweet's fields into ventanaTweet and makes that
 * element visible together with telon.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace Linea_de_tiempo
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            InitializeComponent();
            XElement lineaDeTiempo = XElement.Load(Application.GetResourceStream(new Uri("Tweets.xml", UriKind.Relative)).Stream);
            foreach (XElement tweet in lineaDeTiempo.Elements("tweet"))
            {
                // Each field comes from one child element of the tweet; a missing child gives null
                // through the explicit string cast instead of throwing.
                lstTweets.Items.Add(new VistaTweet
                {
                    Texto = (string)tweet.Element("texto"),
                    UrlImagen = (string)tweet.Element("imagen"),
                    Fecha = (string)tweet.Element("fecha"),
                    Usuario = (string)tweet.Element("usuario"),
                    NombreReal = (string)tweet.Element("nombre")
                });
            }
        }

        private void lstTweets_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            VistaTweet vista = (VistaTweet)lstTweets.SelectedItem;
            // The window gets a reference back to this page before its fields are filled and it is
            // shown.
            ventanaTweet.master = this;
            ventanaTweet.Fecha = vista.Fecha;
            ventanaTweet.Usuario = vista.Usuario;
            ventanaTweet.NombreReal = vista.NombreReal;
            ventanaTweet.Texto = vista.Texto;
            ventanaTweet.UrlImagen = vista.UrlImagen;
            telon.Visibility = Visibility.Visible;
            ventanaTweet.Visibility = Visibility.Visible;
        }
    }
}
