namespace Imaxif.Tests
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Tests du Form1 tel que Program le crée : new Form1(aArgs), affiché, ses messages traités.
    /// Les photos de photos/ sont des JPEG de 32x24 avec des Exif en ordre Intel (II) :
    /// photo.jpg porte les 17 balises affichées, bornes.jpg des valeurs limites, sansexif.jpg aucun Exif.
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Texte attendu pour photo.jpg
        /// </summary>
        private static readonly string[] fLignesPhoto = new string[] {
            "FABRIQUANT : ACME",
            "MODEL : ACME X100",
            "DATE : 23/01/2011 14:05:09",
            "SPEED : 1/125 sec.",
            "FOCUS : F5.6",
            "PROGRAMME UTILISE : Aperture priority",
            "ISO : 200",
            "EXIF VERSION : 02.20",
            "EXPOSITION : -0.3",
            "MODE METRIQUE : Evaluative",
            "LIGHT SOURCE : Daylight",
            "FLASH : Ouvert",
            "FOCALE : 35 mm",
            "FOCALE (35) : 52 mm",
            "CONTRAST : Soft",
            "SATURATION : High saturation",
            "SHARPNESS : Normal"
        };

        private static readonly string fTextePhoto = string.Join("\n", fLignesPhoto) + "\n";

        private const string PasExif = "Pas d'Exif sur cette photo\n";

        public Form1Tests()
        {
            // Les nombres décimaux s'affichent selon la culture : on fixe celle du test
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void DemarrageOuvreLaFenetreEtSesMenus()
        {
            using (Form lForm = Ouvrir())
            {
                Assert.Equal("Imaxif", lForm.Text);
                Assert.Equal("", Controle<RichTextBox>(lForm, "richTextBox1").Text);
                Assert.Null(Controle<PictureBox>(lForm, "pictureBox1").Image);
                Assert.Equal(new[] { "&Fichier", "Edition", "Aide" },
                    Controle<MenuStrip>(lForm, "menuStrip1").Items.Cast<ToolStripItem>().Select(lItem => lItem.Text));
            }
        }

        [Fact]
        public void PhotoParCheminAfficheSesExifEnGras()
        {
            using (Form lForm = Ouvrir(Photo("photo.jpg")))
            {
                RichTextBox lBox = Controle<RichTextBox>(lForm, "richTextBox1");
                Assert.Equal(fTextePhoto, lBox.Text);
                foreach (string lLigne in fLignesPhoto)
                {
                    lBox.Select(lBox.Text.IndexOf(lLigne), lLigne.Length);
                    Assert.True(lBox.SelectionFont.Bold, lLigne);
                }

                Assert.Equal(new Size(32, 24), Controle<PictureBox>(lForm, "pictureBox1").Image.Size);
            }
        }

        [Fact]
        public void ValeursLimitesDesExifs()
        {
            // Date courte complétée de zéros, vitesse d'une seconde ou plus en décimal,
            // dénominateur nul et numérateur 1 gardés en fraction, code de flash sans libellé
            using (Form lForm = Ouvrir(Photo("bornes.jpg")))
            {
                Assert.Equal(
                    "DATE : 23/01/2011 00:00:00\nSPEED : 3.33 sec.\nFOCUS : F28/0\nEXIF VERSION : 02.30\nEXPOSITION : 1/3\nFLASH : Inconnu\n",
                    Controle<RichTextBox>(lForm, "richTextBox1").Text);
            }
        }

        [Fact]
        public void PhotoParAdresseHttpEstTelechargee()
        {
            using (HttpListener lServeur = Servir(out string lAdresse))
            using (Form lForm = Ouvrir(lAdresse))
            {
                // libgdiplus ne donne pas d'Exif pour une image lue d'un flux
                Assert.Equal(PasExif, Controle<RichTextBox>(lForm, "richTextBox1").Text);
                Assert.Equal(new Size(32, 24), Controle<PictureBox>(lForm, "pictureBox1").Image.Size);
            }
        }

        [Fact]
        public void DepotDUnFichierLocal()
        {
            using (Form lForm = Ouvrir())
            {
                DataObject lFichier = new DataObject(DataFormats.FileDrop, new[] { Photo("photo.jpg") });
                Assert.Equal(DragDropEffects.Copy, Deposer(lForm, "OnDragEnter", lFichier));
                Assert.Equal(DragDropEffects.None, Deposer(lForm, "OnDragEnter", new DataObject(DataFormats.Text, "photo.jpg")));

                Assert.Null(Message(() => Deposer(lForm, "OnDragDrop", lFichier)));
                Assert.Equal(fTextePhoto, Controle<RichTextBox>(lForm, "richTextBox1").Text);
                Assert.Equal(new Size(32, 24), Controle<PictureBox>(lForm, "pictureBox1").Image.Size);
            }
        }

        [Fact]
        public void DepotDUneImageDuNavigateur()
        {
            using (HttpListener lServeur = Servir(out string lAdresse))
            using (Form lForm = Ouvrir())
            {
                DataObject lDonnees = new DataObject(DataFormats.FileDrop, new[] { "photo.jpg" });
                lDonnees.SetData("application/x-moz-file-promise-url", new MemoryStream(Encoding.Unicode.GetBytes(lAdresse + "\0\0")));

                // Afficher relit la copie enregistrée dans le dossier temporaire, sans message d'erreur
                Assert.Null(Message(() => Deposer(lForm, "OnDragDrop", lDonnees)));
                Assert.Equal(PasExif, Controle<RichTextBox>(lForm, "richTextBox1").Text);
                Assert.Equal(new Size(32, 24), Controle<PictureBox>(lForm, "pictureBox1").Image.Size);
            }
        }

        [Fact]
        public void CopierCopieLaSelection()
        {
            using (Form lForm = Ouvrir(Photo("photo.jpg")))
            {
                RichTextBox lBox = Controle<RichTextBox>(lForm, "richTextBox1");
                lBox.Select(lBox.Text.IndexOf("ACME X100"), "ACME X100".Length);
                Clipboard.SetText("rien");

                Menu(lForm, 1, 0).PerformClick();
                Assert.Equal("ACME X100", Clipboard.GetText());
            }
        }

        [Fact]
        public void MenusAideEtQuitter()
        {
            using (Form lForm = Ouvrir())
            {
                Assert.StartsWith("Cette Application sert à afficher les Exifs", Message(() => Menu(lForm, 2, 0).PerformClick()));
                Assert.StartsWith("Application créé par Paul Martin", Message(() => Menu(lForm, 2, 1).PerformClick()));

                Menu(lForm, 0, 0).PerformClick();
                Assert.True(lForm.IsDisposed);
            }
        }

        [Fact]
        public void CheminsDErreur()
        {
            using (Form lForm = Ouvrir(Photo("sansexif.jpg")))
            {
                Assert.Equal(PasExif, Controle<RichTextBox>(lForm, "richTextBox1").Text);
            }

            // Un fichier existant qui n'est pas un JPEG, donné par son chemin complet
            string lTexte = Path.GetTempFileName();
            File.WriteAllText(lTexte, "pas une photo");
            using (Form lForm = Ouvrir(lTexte))
            {
                Assert.Equal("Fichier non valide !\n", Controle<RichTextBox>(lForm, "richTextBox1").Text);
            }

            File.Delete(lTexte);

            // Ni un fichier ni une adresse : le message de l'exception est affiché
            string lAttendu = Record.Exception(() => new Uri("inexistant.jpg")).Message;
            using (Form lForm = Ouvrir(out string lMessage, "inexistant.jpg"))
            {
                Assert.Equal(lAttendu, lMessage);
            }
        }

        /// <summary>
        /// Crée le Form1 comme Program avec la ligne de commande <paramref name="aArgs"/>, l'affiche et traite ses messages
        /// </summary>
        /// <param name="aMessage">Texte de la MessageBox ouverte par l'affichage, null si aucune</param>
        private static Form Ouvrir(out string aMessage, params string[] aArgs)
        {
            Form lForm = new Form1(aArgs);
            aMessage = Message(() =>
            {
                lForm.Show();
                Application.DoEvents();
            });
            return lForm;
        }

        private static Form Ouvrir(params string[] aArgs)
        {
            Form lForm = Ouvrir(out string lMessage, aArgs);
            Assert.Null(lMessage);
            return lForm;
        }

        private static string Photo(string aNom)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "photos", aNom);
        }

        private static T Controle<T>(Form aForm, string aNom) where T : Control
        {
            return (T)aForm.Controls.Find(aNom, true)[0];
        }

        private static ToolStripItem Menu(Form aForm, int aMenu, int aItem)
        {
            return ((ToolStripMenuItem)Controle<MenuStrip>(aForm, "menuStrip1").Items[aMenu]).DropDownItems[aItem];
        }

        /// <summary>
        /// Lève l'événement <paramref name="aEvenement"/> de glisser-déposer du Form avec <paramref name="aDonnees"/>
        /// </summary>
        /// <returns>L'effet choisi par le Form</returns>
        private static DragDropEffects Deposer(Form aForm, string aEvenement, IDataObject aDonnees)
        {
            DragEventArgs lArgs = new DragEventArgs(aDonnees, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            typeof(Control).GetMethod(aEvenement, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aForm, new object[] { lArgs });
            return lArgs.Effect;
        }

        /// <summary>
        /// Exécute <paramref name="aAction"/> et ferme la MessageBox qu'elle ouvre
        /// </summary>
        /// <returns>Le texte de la MessageBox, null si aucune ne s'est ouverte</returns>
        private static string Message(Action aAction)
        {
            string lMessage = null;
            using (System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                lTimer.Tick += (sender, e) =>
                {
                    Form lBoite = Application.OpenForms.Cast<Form>().FirstOrDefault(lOuvert => !(lOuvert is Form1));
                    if (lBoite != null)
                    {
                        // Sous Mono la MessageBox est un Form qui garde son texte dans msgbox_text
                        lMessage = (string)lBoite.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lBoite);
                        lBoite.Close();
                    }
                };
                lTimer.Start();
                aAction();
            }

            return lMessage;
        }

        /// <summary>
        /// Sert photos/photo.jpg sur 127.0.0.1 jusqu'à l'arrêt du serveur
        /// </summary>
        private static HttpListener Servir(out string aAdresse)
        {
            TcpListener lPort = new TcpListener(IPAddress.Loopback, 0);
            lPort.Start();
            aAdresse = "http://127.0.0.1:" + ((IPEndPoint)lPort.LocalEndpoint).Port + "/photo.jpg";
            lPort.Stop();

            HttpListener lServeur = new HttpListener();
            lServeur.Prefixes.Add(aAdresse.Replace("photo.jpg", ""));
            lServeur.Start();
            byte[] lPhoto = File.ReadAllBytes(Photo("photo.jpg"));
            Task.Run(() =>
            {
                while (lServeur.IsListening)
                {
                    HttpListenerContext lContexte = lServeur.GetContext();
                    lContexte.Response.OutputStream.Write(lPhoto, 0, lPhoto.Length);
                    lContexte.Response.Close();
                }
            });
            return lServeur;
        }
    }
}
