namespace Imaxif
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Paramètres de la ligne de commande
        /// </summary>
        private string[] fArgs;

        /// <summary>
        /// Constructeur principal du Form
        /// </summary>
        /// <param name="aArgs">Tableau de paramètres de la ligne de commande</param>
        public Form1(string[] aArgs)
        {
            // Sauvegarde du tableau de paramètres de la classe
            fArgs = aArgs;
            
            // Appel de la méthode généré automatiquement par Visual Studio
            // Recherche les événements (DragDrop, Load...), la Couleur... du Form
            this.InitializeComponent();
        }

        /// <summary>
        /// Convertit le type <paramref name="aType"/> en une chaine de caractère contenant le type
        /// </summary>
        /// <param name="aType">Type des données brutes</param>
        /// <returns>Type sous forme de texte</returns>
        private string ExifType(int aType)
        {
            string lString = string.Empty;

            // This maps the EXIF type codes to their names. Codes 6 and 8 are not listed and show
            // as "Undefined".
            switch (aType)
            {
                case 1: lString = "BYTE"; break;
                case 2: lString = "ASCII"; break;
                case 3: lString = "SHORT"; break;
                case 4: lString = "LONG"; break;
                case 5: lString = "RATIONAL"; break;
                case 7: lString = "BYTE UNDEFINED"; break;
                case 9: lString = "SLONG"; break;
                case 10: lString = "SRATIONAL"; break;
                default: lString = "Undefined"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en date
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>Date sous forme de texte</returns>
        private string ExifDateTime(byte[] aValue, int aLen)
        {
            // Each slot of the output template "00/00/0000 00:00:00" takes the character at the
            // given index of the raw EXIF text, which has the layout "YYYY:MM:DD hh:mm:ss". A -1
            // keeps the template's own separator. So "YYYY:MM:DD hh:mm:ss" becomes "DD/MM/YYYY
            // hh:mm:ss". The mask must stay exactly as long as the template, 19 entries.
            int[] lMask = new int[] {
                8, 9, -1,
                5, 6, -1,
                0, 1, 2, 3, -1,
                11, 12, -1,
                14, 15, -1,
                17, 18
            };
            StringBuilder lTemp = new StringBuilder("00/00/0000 00:00:00");

            // The 19 padding zeros make sure indexes up to 18 exist even when the tag is shorter
            // than expected or empty. A short value then shows zeros instead of throwing.
            string lDateTime = this.ExifASCII(aValue, aLen) + "0000000000000000000";

            int lMaxLoop = lMask.Length;
            for (int i = 0; i < lMaxLoop; i++)
            {
                if (lMask[i] != -1)
                {
                    lTemp[i] = lDateTime[lMask[i]];
                }
            }

            return lTemp.ToString();
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en version
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Version sous forme de texte</returns>
        private string ExifVersion(byte[] aValue)
        {
            Encoding encoding = Encoding.ASCII;
            // The version tag holds four ASCII digits. "0220" is shown as "02.20". This needs at
            // least 4 bytes, otherwise GetString throws.
            return encoding.GetString(aValue, 0, 2) + "." + encoding.GetString(aValue, 2, 2);
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en programme pour l'exposition
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Type sous forme de texte</returns>
        private string ExifExposureProgram(byte[] aValue)
        {
            string lString = string.Empty;

            // Only the first two bytes are read as the code. A value shorter than 2 bytes makes
            // BitConverter throw, and the exception reaches the catch in Afficher.
            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0: lString = "Not defined"; break;
                case 1: lString = "Manual"; break;
                case 2: lString = "Normal"; break;
                case 3: lString = "Aperture priority"; break;
                case 4: lString = "Shutter priority"; break;
                case 5: lString = "Creative program"; break;
                case 6: lString = "Action program"; break;
                case 7: lString = "Portrait mode"; break;
                case 8: lString = "Landscape mode"; break;
                default: lString = "Reserved"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en méthode d'éxposition
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Methode sous forme de texte</returns>
        private string ExifModeMetrique(byte[] aValue)
        {
            string lString = string.Empty;

            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0: lString = "Inconnu"; break;
                case 1: lString = "Mesure moyenne a préponderance centrale"; break;
                case 2: lString = "Estimation Moyenne par le centre"; break;
                case 3: lString = "Spot"; break;
                case 4: lString = "Multispot"; break;
                case 5: lString = "Evaluative"; break;
                case 6: lString = "Séléctive"; break;
                default: lString = "Reserver ou Autre"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en source de lumière
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Source de lumière sous forme de texte</returns>
        private string ExifLightSource(byte[] aValue)
        {
            string lString = string.Empty;

            // Codes 5 to 8, 16 and 25 to 254 have no label and fall to "reserved". 255 is the
            // explicit "other" value.
            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0: lString = "unknown"; break;
                case 1: lString = "Daylight"; break;
                case 2: lString = "Fluorescent"; break;
                case 3: lString = "Tungsten (incandescent light)"; break;
                case 4: lString = "Flash"; break;
                case 9: lString = "Fine weather"; break;
                case 10: lString = "Cloudy weather"; break;
                case 11: lString = "Shade"; break;
                case 12: lString = "Daylight fluorescent (D 5700 – 7100K)"; break;
                case 13: lString = "Day white fluorescent (N 4600 – 5400K)"; break;
                case 14: lString = "Cool white fluorescent (W 3900 – 4500K)"; break;
                case 15: lString = "White fluorescent (WW 3200 – 3700K)"; break;
                case 17: lString = "Standard light A"; break;
                case 18: lString = "Standard light B"; break;
                case 19: lString = "Standard light C"; break;
                case 20: lString = "D55"; break;
                case 21: lString = "D65"; break;
                case 22: lString = "D75"; break;
                case 23: lString = "D50"; break;
                case 24: lString = "ISO studio tungsten"; break;
                case 255: lString = "other light source"; break;
                default: lString = "reserved"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en flash
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Flash sous forme de texte</returns>
        private string ExifFlash(byte[] aValue)
        {
            string lString = string.Empty;

            // The flash tag is a bit field. Only the combinations listed here get a label, and
            // every other value shows "Inconnu".
            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0x0000: lString = "Fermé"; break;
                case 0x0009: lString = "Ouvert"; break;
                case 0x000d: lString = "Ouvert"; break;
                case 0x0010: lString = "Fermé"; break;
                case 0x0018: lString = "Fermé"; break;
                case 0x0019: lString = "Ouvert"; break;
                case 0x0058: lString = "Fermé"; break;
                default: lString = "Inconnu"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en Contraste
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Contraste sous forme de texte</returns>
        private string ExifContrast(byte[] aValue)
        {
            string lString = string.Empty;

            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0: lString = "Normal"; break;
                case 1: lString = "Soft"; break;
                case 2: lString = "Hard"; break;
                default: lString = "Reserved"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en saturation
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>Saturation sous forme de texte</returns>
        private string ExifSaturation(byte[] aValue)
        {
            string lString = string.Empty;

            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0: lString = "Normal"; break;
                case 1: lString = "Low saturation"; break;
                case 2: lString = "High saturation"; break;
                default: lString = "Reserved"; break;
            }

            return lString;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en netteté/contours
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <returns>netteté/contours sous forme de texte</returns>
        private string ExifSharpness(byte[] aValue)
        {
            string lString = string.Empty;

            switch (BitConverter.ToUInt16(aValue, 0))
            {
                case 0: lString = "Normal"; break;
                case 1: lString = "Soft"; break;
                case 2: lString = "Hard"; break;
                default: lString = "Reserved"; break;
            }

            return lString;

        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en liste d'octets
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>Liste d'octets sous forme de texte</returns>
        private string ExifBYTE(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            // Clamping to the real array length keeps a Len larger than the buffer from reading
            // past its end.
            int lMaxLen = Math.Min(aValue.Length, aLen);
            for (int lIndex = 0; lIndex < lMaxLen; lIndex++)
            {
                // Each byte becomes two uppercase hex digits with no separator. For example, bytes
                // 0x0A 0xFF give "0AFF".
                lTemp += string.Format("{0:X02}", aValue[lIndex]);
            }

            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en texte ASCII
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>Texte</returns>
        private string ExifASCII(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;
            // EXIF ASCII values end with a NUL byte that is counted in Len, so one byte is
            // dropped. The length is also clamped to the real array size. If the array or Len is
            // 0, the count becomes -1 and GetString throws.
            lTemp = Encoding.ASCII.GetString(aValue, 0, Math.Min(aValue.Length, aLen) - 1);
            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en liste d'entiers courts
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille des données à convertir</param>
        /// <returns>Liste d'entiers courts sour forme de texte</returns>
        private string ExifSHORT(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            int lMaxLen = Math.Min(aValue.Length, aLen);
            // SHORT values are 2 bytes each. An odd length cannot be split, so it is shown as hex.
            if ((lMaxLen % 2) != 0)
            {
                lTemp = this.ExifBYTE(aValue, aLen);
            }
            else
            {
                for (int lIndex = 0; lIndex < lMaxLen; lIndex += 2)
                {
                    // BitConverter uses the machine's byte order, which is little-endian on
                    // Windows/x86. PropertyItem.Value is read as-is, so values are decoded in that
                    // order.
                    ushort lCalc = BitConverter.ToUInt16(aValue, lIndex);
                    if (lTemp != string.Empty)
                    {
                        lTemp += " ";
                    }

                    lTemp += string.Format("{0}", lCalc);
                }
            }

            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en liste d'entiers longs
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille des données à convertir</param>
        /// <returns>Liste d'entiers longs sour forme de texte</returns>
        private string ExifLONG(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            int lMaxLen = Math.Min(aValue.Length, aLen);
            // LONG values are 4 bytes each. Any leftover bytes send the whole value to the hex
            // dump.
            if ((lMaxLen % 4) != 0)
            {
                lTemp = this.ExifBYTE(aValue, aLen);
            }
            else
            {
                for (int lIndex = 0; lIndex < lMaxLen; lIndex += 4)
                {
                    uint lCalc = BitConverter.ToUInt32(aValue, lIndex);
                    if (lTemp != string.Empty)
                    {
                        lTemp += " ";
                    }

                    lTemp += string.Format("{0}", lCalc);
                }
            }

            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en division d'entiers non signés
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>Division d'entiers non signés sous forme de texte</returns>
        private string ExifRATIONAL(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            int lMaxLen = Math.Min(aValue.Length, aLen);
            // A RATIONAL is two 4-byte unsigned values, numerator then denominator. When the
            // length is not a multiple of 8, the data cannot be split into pairs, so it is dumped
            // as hex instead.
            if ((lMaxLen % 8) != 0)
            {
                lTemp = this.ExifBYTE(aValue, aLen);
            }
            else
            {
                for (int lIndex = 0; lIndex < lMaxLen; lIndex += 8)
                {
                    uint lNominator = BitConverter.ToUInt32(aValue, lIndex);
                    uint lDenominator = BitConverter.ToUInt32(aValue, lIndex + 4);
                    if (lTemp != string.Empty)
                    {
                        lTemp += " ";
                    }

                    // Same rule as for the speed: 1/x and x/0 stay as fractions, and anything else
                    // is divided. For example, an aperture of 28/10 gives 2.8, and a focal length
                    // of 50/1 gives 50.
                    if ((lNominator == 1) || (lDenominator == 0))
                    {
                        lTemp += string.Format("{0}/{1}", lNominator, lDenominator);
                    }
                    else
                    {
                        // Up to two decimals are kept, and trailing zeros are removed by the
                        // "0.##" format.
                        lTemp += string.Format("{0:0.##}", (1.0 * lNominator / lDenominator));
                    }
                }
            }

            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en vitesse sous forme de division
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>vitesse</returns>
        private string ExifRATIONALSpeed(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            int lMaxLen = Math.Min(aValue.Length, aLen);
            if ((lMaxLen % 8) != 0)
            {
                lTemp = this.ExifBYTE(aValue, aLen);
            }
            else
            {
                for (int lIndex = 0; lIndex < lMaxLen; lIndex += 8)
                {
                    uint lNominator = BitConverter.ToUInt32(aValue, lIndex);
                    uint lDenominator = BitConverter.ToUInt32(aValue, lIndex + 4);
                    if (lTemp != string.Empty)
                    {
                        lTemp += " ";
                    }

                    // A numerator of 1 is already in the usual "1/x" form. A zero numerator or
                    // denominator is printed as a raw fraction so that no division by zero is
                    // attempted.
                    if ((lNominator == 1) || (lNominator == 0) || (lDenominator == 0))
                    {
                        lTemp += string.Format("{0}/{1}", lNominator, lDenominator);
                    }
                    else
                    {
                        // Exposure times below one second are shown as a reciprocal. 10/1250 gives
                        // 1250/10 = 125, so the text is "1/125". This is integer division, so
                        // 10/1333 shows "1/133".
                        if (lDenominator > lNominator)
                        {
                            lTemp += string.Format("1/{0:0.##}", (lDenominator / lNominator));
                        }
                        else
                        {
                            // Exposures of one second or more are shown as a decimal. 10/3 gives
                            // "3.33" and 2/1 gives "2".
                            lTemp += string.Format("{0:0.##}", (1.0 * lNominator / lDenominator));
                        }
                    }
                }
            }

            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en liste d'octets non characteriser ou non définies
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>Liste d'octets non characteriser ou non définies sous forme de texte</returns>
        private string ExifBYTEUNDEFINED(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            lTemp = this.ExifBYTE(aValue, aLen);

            return lTemp;
        }

        /// <summary>
        /// Convertit des données brutes <paramref name="aValue"/> en une chaine de caractères formatées en division d'entiers
        /// </summary>
        /// <param name="aValue">Tableau de bytes à convertir</param>
        /// <param name="aLen">Taille du tableau à convertir</param>
        /// <returns>Division d'entiers sous forme de texte</returns>
        private string ExifSRATIONAL(byte[] aValue, int aLen)
        {
            string lTemp = string.Empty;

            int lMaxLen = Math.Min(aValue.Length, aLen);
            // SRATIONAL is the signed version of RATIONAL, used here for exposure bias. For
            // example, -3/10 displays as "-0.3".
            if ((lMaxLen % 8) != 0)
            {
                lTemp = this.ExifBYTE(aValue, aLen);
            }
            else
            {
                for (int lIndex = 0; lIndex < lMaxLen; lIndex += 8)
                {
                    int lNominator = BitConverter.ToInt32(aValue, lIndex);
                    int lDenominator = BitConverter.ToInt32(aValue, lIndex + 4);
                    if (lTemp != string.Empty)
                    {
                        lTemp += " ";
                    }


                    if ((lNominator == 1) || (lDenominator == 0))
                    {
                        lTemp += string.Format("{0}/{1}", lNominator, lDenominator);
                    }
                    else
                    {
                        lTemp += string.Format("{0:0.##}", (1.0 * lNominator / lDenominator));
                    }
                }
            }

            return lTemp;
        }

        /// <summary>
        /// Met à jour la chaine <paramref name="aString"/> dans le RichTextBox
        /// </summary>
        /// <param name="aString">Texte à ajouter dans le RichTextBox</param>
        private void AppendText(string aString)
        {
            this.richTextBox1.AppendText(aString);
        }

        /// <summary>
        /// Met à jour la chaine <paramref name="aString"/> dans le RichTextBox avec un paramètre <paramref name="aObject"/> 
        /// fonctionne comme le Console.WriteLine
        /// </summary>
        /// <param name="aString">Texte à ajouter dans le RichTextBox</param>
        /// <param name="aObject">Paramètre d'objet à utiliswe dans le formatage</param>
        private void AppendText(string aString, object aObject)
        {
            // aString is a composite format string, so literal braces in it must be doubled, or
            // string.Format throws.
            this.AppendText(string.Format(aString, aObject));
        }

        /// <summary>
        /// Ajoute une ligne de retour chariot
        /// </summary>
        private void AppendTextLine()
        {
            this.AppendText(Environment.NewLine);
        }

        /// <summary>
        /// Met à jour la chaine <paramref name="aString"/> dans le RichTextBox avec une ligne supplementaire
        /// </summary>
        /// <param name="aString">Texte à ajouter dans le RichTextBox</param>
        private void AppendTextLine(string aString)
        {
            this.AppendText(aString + Environment.NewLine);
        }

        /// <summary>
        /// Met à jour la chaine <paramref name="aString"/> dans le RichTextBox avec un paramètre <paramref name="aObject"/> 
        /// fonctionne comme le Console.WriteLine avec le rajout d'une ligne supplémentaire
        /// </summary>
        /// <param name="aString">Texte à ajouter dans le RichTextBox</param>
        /// <param name="aObject">Paramètre d'objet à utiliswe dans le formatage</param>
        private void AppendTextLine(string aString, object aObject)
        {
            // The newline is added to the format string before formatting, so the object is
            // inserted first and then the line ends.
            this.AppendText(aString + Environment.NewLine, aObject);
        }

        /// <summary>
        /// Met à jour la chaine <paramref name="aString"/> dans le RichTextBox avec une police grasse
        /// </summary>
        /// <param name="aString">Texte à ajouter dans le RichTextBox</param>
        private void AppendTextLineB(string aString)
        {
            // RichTextBox applies SelectionFont to text appended at the caret. The bold font is
            // set just before the append and the previous font is restored right after, so
            // following lines keep the normal style.
            Font lFontSave = this.richTextBox1.SelectionFont;
            this.richTextBox1.SelectionFont = new Font(lFontSave.FontFamily, lFontSave.Size, FontStyle.Bold);
            this.AppendText(aString + Environment.NewLine);
            this.richTextBox1.SelectionFont = lFontSave;
        }

        /// <summary>
        /// Met à jour la chaine <paramref name="aString"/> dans le RichTextBox avec un paramètre <paramref name="aObject"/> 
        /// avec une police grasse, fonctionne comme le Console.WriteLine
        /// </summary>
        /// <param name="aString">Texte à ajouter dans le RichTextBox</param>
        /// <param name="aObject">Paramètre d'objet à utiliswe dans le formatage</param>
        private void AppendTextLineB(string aString, object aObject)
        {
            this.AppendTextLineB(string.Format(aString, aObject));
        }

        /// <summary>
        /// Méthode permettant de gerer le type d'Exif <paramref name="aItem"/> à afficher dans le RichTextBox
        /// </summary>
        /// <param name="aItem">type d'exif</param>
        private void AfficherExifType(PropertyItem aItem)
        {
            // Types 1 (BYTE) and 9 (SLONG) have no case here, so those items produce no output.
            switch (aItem.Type)
            {
                case 2: this.AppendTextLineB(this.ExifASCII(aItem.Value, aItem.Len)); break;
                case 3: this.AppendTextLineB(this.ExifSHORT(aItem.Value, aItem.Len)); break;
                case 4: this.AppendTextLineB(this.ExifLONG(aItem.Value, aItem.Len)); break;
                case 5: this.AppendTextLineB(this.ExifRATIONAL(aItem.Value, aItem.Len)); break;
                case 7: this.AppendTextLineB(this.ExifBYTEUNDEFINED(aItem.Value, aItem.Len)); break;
                case 10: this.AppendTextLineB(this.ExifSRATIONAL(aItem.Value, aItem.Len)); break;
            }
        }

        /// <summary>
        /// Méthode permettant de gerer l'element Exif <paramref name="aItem"/> (FOCAL, VITESSE, FLASH...) à afficher dans le RichTextBox
        /// </summary>
        /// <param name="aItem">element d'exif</param>
        private void AfficherExifItem(PropertyItem aItem)
        {
            // Tags not listed here are silently ignored. The tags shown are camera make, model,
            // date, exposure time, F-number, exposure program, ISO, EXIF version, exposure bias,
            // metering mode, light source, flash, focal length, 35 mm focal length, contrast,
            // saturation and sharpness.
            switch (aItem.Id)
            {
                // The format string is filled in before the bold line is appended, so any braces
                // in the value are not reinterpreted afterwards.
                case 0x010F: this.AppendTextLineB("FABRIQUANT : {0}", this.ExifASCII(aItem.Value, aItem.Len)); break;
                case 0x0110: this.AppendTextLineB("MODEL : {0}", this.ExifASCII(aItem.Value, aItem.Len)); break;
                case 0x0132: this.AppendTextLineB("DATE : {0}", this.ExifDateTime(aItem.Value, aItem.Len)); break;
                // The tag holds a duration in seconds, which is why the suffix is "sec." and the
                // reciprocal formatter is used.
                case 0x829A: this.AppendTextLineB("SPEED : {0} sec.", this.ExifRATIONALSpeed(aItem.Value, aItem.Len)); break;
                case 0x829D: this.AppendTextLineB("FOCUS : F{0}", this.ExifRATIONAL(aItem.Value, aItem.Len)); break;
                case 0x8822: this.AppendTextLineB("PROGRAMME UTILISE : {0}", this.ExifExposureProgram(aItem.Value)); break;
                case 0x8827: this.AppendTextLineB("ISO : {0}", this.ExifSHORT(aItem.Value, aItem.Len)); break;
                case 0x9000: this.AppendTextLineB("EXIF VERSION : {0}", this.ExifVersion(aItem.Value)); break;
                case 0x9204: this.AppendTextLineB("EXPOSITION : {0}", this.ExifSRATIONAL(aItem.Value, aItem.Len)); break;
                case 0x9207: this.AppendTextLineB("MODE METRIQUE : {0}", this.ExifModeMetrique(aItem.Value)); break;
                case 0x9208: this.AppendTextLineB("LIGHT SOURCE : {0}", this.ExifLightSource(aItem.Value)); break;
                case 0x9209: this.AppendTextLineB("FLASH : {0}", this.ExifFlash(aItem.Value)); break;
                case 0x920A: this.AppendTextLineB("FOCALE : {0} mm", this.ExifRATIONAL(aItem.Value, aItem.Len)); break;
                // This tag is a SHORT holding whole millimetres, unlike 0x920A, which is a
                // RATIONAL.
                case 0xA405: this.AppendTextLineB("FOCALE (35) : {0} mm", this.ExifSHORT(aItem.Value, aItem.Len)); break;
                case 0xA408: this.AppendTextLineB("CONTRAST : {0}", this.ExifContrast(aItem.Value)); break;
                case 0xA409: this.AppendTextLineB("SATURATION : {0}", this.ExifSaturation(aItem.Value)); break;
                case 0xA40A: this.AppendTextLineB("SHARPNESS : {0}", this.ExifSharpness(aItem.Value)); break;
            }
        }

        /// <summary>
        /// Affiche les informations Exif de la photo dans le RichTextBox
        /// </summary>
        /// <param name="aItems"> Tableau Exif d'un Image</param>
        private void AfficherPropertyItems(PropertyItem[] aItems)
        {
            int lNb = 0;

            foreach (PropertyItem lItem in aItems)
            {
                this.AfficherExifItem(lItem);
                // lNb counts every property item, whether or not it was displayed.
                lNb++;
            }

            // This relies on Afficher clearing the box first. The text stays empty only when no
            // listed tag matched, which also covers images that have properties but none of
            // interest.
            if (richTextBox1.Text == "")
            {
                AppendTextLineB("Pas d'Exif sur cette photo");
            }
        }

        /// <summary>
        /// Affiche l'image <paramref name="aFileName"/> et ses informations Exif associées
        /// </summary>
        /// <param name="aFileName">Nom du fichier de type photo</param>
        private void Afficher(string aFileName)
        {
            // The box is cleared before loading so that the "no EXIF" test in
            // AfficherPropertyItems sees only this image's output.
            this.richTextBox1.Clear();

            try
            {
                // The local-file JPEG check comes first. Only names that fail it are parsed as a
                // URI.
                if (this.IsFichierValide(aFileName))
                {
                    // The Bitmap keeps the file open as long as it is alive, and it stays
                    // referenced through pictureBox1. The image it replaces is disposed, which
                    // releases that image's file.
                    Image lImage = new Bitmap(aFileName);
                    Image lAncienneImage = pictureBox1.Image;
                    pictureBox1.Image = lImage;
                    if (lAncienneImage != null)
                    {
                        lAncienneImage.Dispose();
                    }
                    this.AfficherPropertyItems(lImage.PropertyItems);
                }
                else
                {
                    if (this.IsUriValide(aFileName))
                    {
                        // PictureBox.Load downloads synchronously on the UI thread.
                        pictureBox1.Load(aFileName);
                        this.AfficherPropertyItems(pictureBox1.Image.PropertyItems);
                    }
                    else
                    {
                        this.AppendTextLineB("Fichier non valide !");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is reported here, such as an unreadable file, a malformed URI, a
                // network error or a short tag value. The box may already contain partial output
                // when this happens.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// La photo <paramref name="aFileName"/> est-elle une url http
        /// </summary>
        /// <param name="aFileName">Url de la photo</param>
        /// <returns>Confirmation d'url</returns>
        private bool IsUriValide(string aFileName)
        {
            bool lValide = false;
            // The Uri constructor throws for relative paths and invalid strings. That includes a
            // local non-JPEG file name given without a full path, and Afficher turns it into a
            // message box.
            Uri myUri = new Uri(aFileName);
            // Only plain http is accepted, so an https address is reported as an invalid file.
            lValide = myUri.Scheme == Uri.UriSchemeHttp;
            return lValide;
        }

        /// <summary>
        /// Lit un fichier <paramref name="aFileName"/> et le mets dans le tableau de bytes <paramref name="aArray"/> 
        /// à partir du décalage <paramref name="aOffset"/>
        /// </summary>
        /// <param name="aFileName">Nom du fichier à lire</param>
        /// <param name="aArray">Tableau de bytes</param>
        /// <param name="aOffset">Décalage dans le tableau de bytes</param>
        /// <param name="aCount">Taille maximum du tableau</param>
        /// <returns>Nombres d'octets lues</returns>
        private int ReadFile(string aFileName, byte[] aArray, int aOffset, int aCount)
        {
            int lResult = 0;

            // The stream is opened read-only and closed right after the single read.
            using (FileStream fs = new FileStream(aFileName, FileMode.Open, FileAccess.Read))
            {
                // One Read call can return fewer bytes than requested, and the caller treats that
                // as invalid.
                lResult = fs.Read(aArray, aOffset, aCount);
            }

            return lResult;
        }

        /// <summary>
        /// La photo <paramref name="aFileName"/> est-elle valide 
        /// on regarde les 4 premier octets du fichier et on les convertis en entiers
        /// </summary>
        /// <param name="aFileName">Nom du fichier contenant la photo</param>
        /// <returns>Confirmation de photo</returns>
        private bool IsFichierValide(string aFileName)
        {
            bool lValide = false;

            if (File.Exists(aFileName))
            {
                byte[] DataValue = new byte[4];
                // A short read returns fewer than 4 bytes, and then the file is rejected.
                if (this.ReadFile(aFileName, DataValue, 0, 4) == 4)
                {
                    // The first four bytes are read in file order, so reversing them lets
                    // BitConverter on a little-endian machine produce the big-endian value. For
                    // example, bytes FF D8 FF E1 become 0xFFD8FFE1.
                    Array.Reverse(DataValue);

                    uint lType = BitConverter.ToUInt32(DataValue, 0);
                    // Only JPEG files are accepted: the start-of-image marker FFD8 must be
                    // followed directly by an APP0 (E0) or APP1 (E1) segment. Any other image
                    // format, or a file shorter than four bytes, falls through to the URL check in
                    // Afficher.
                    lValide = ((lType == 0xFFD8FFE0) || (lType == 0xFFD8FFE1));
                }
            }

            return lValide;
        }

        /// <summary>
        /// Dans le cas où des paramètres sont donnés en ligne de commande on affiche l'image associée
        /// Les informations Exif sont affichées dans le RichTextboX
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Only the first command-line argument is used. Extra arguments are ignored.
            if (this.fArgs.Length > 0)
            {
                this.Afficher(this.fArgs[0]);
            }
        }

        /// <summary>
        /// Méthode pour gérer l'evenement du clique pour Fermer la fenêtre
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Méthode permettant de gerer le drop <paramref name="e"/> d'une url sur l'application
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            bool lRecursif;
            int lIndex;
            string lFileName;
            MemoryStream ms;
            string lUri;
            WebClient wc;
            Stream lStream;
            Image lAncienneImage = pictureBox1.Image;

            // The directory is deleted together with its contents.
            lRecursif = true;

            // si le repertoire existe on le supprime
            try
            {
                // The temp folder is emptied and recreated on every drop, so files saved by
                // earlier drops do not survive. Any failure, such as a locked file, is swallowed
                // and the drop continues.
                if (Directory.Exists(Path.GetTempPath() + "Temp1"))
                {
                    Directory.Delete(Path.GetTempPath() + "Temp1", lRecursif);
                }

                // on le recréé
                if (!Directory.Exists(Path.GetTempPath() + "Temp1"))
                {
                    Directory.CreateDirectory(Path.GetTempPath() + "Temp1");
                }
            }
            catch (Exception)
            {
            }
            

            // Si le drop contient des fichiers
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // si le fichier est un fichier distant (exemple : Firefox)
                if (e.Data.GetDataPresent("application/x-moz-file-promise-url"))
                {
                    lIndex = 1;
                    lFileName = "";

                    // This format holds the source URL as UTF-16 text padded with NUL characters,
                    // which are trimmed before use.
                    ms = (MemoryStream)e.Data.GetData("application/x-moz-file-promise-url");
                    lUri = Encoding.Unicode.GetString(ms.ToArray()).TrimEnd(new Char[] { '\0' });

                    wc = new WebClient();
                    // If OpenRead throws, the exception is not caught in this handler.
                    lStream = wc.OpenRead(lUri);
                    try
                    {
                        // The downloaded image is displayed first and then re-saved to disk, so
                        // that Afficher can run its file-based JPEG check and EXIF read on a real
                        // path.
                        pictureBox1.Image = Image.FromStream(lStream);
                        try
                        {
                            // This finds the first unused name, from myBitmap1.jpg to
                            // myBitmap5000.jpg. Setting the index to 5000 and then incrementing
                            // ends the loop right after the save. Since the folder was just
                            // emptied, the first name is normally the one used.
                            while (lIndex <= 5000)
                            {
                                if (File.Exists(Path.GetTempPath() + "Temp1\\myBitmap" + lIndex + ".jpg") == false)
                                {
                                    // Image.Save without a format argument writes the image's own
                                    // raw format.
                                    pictureBox1.Image.Save(Path.GetTempPath() + "Temp1\\myBitmap" + lIndex + ".jpg");
                                    lFileName = Path.GetTempPath() + "Temp1\\myBitmap" + lIndex + ".jpg";
                                    lIndex = 5000;
                                }

                                lIndex++;
                            }

                            // If every name was taken, lFileName stays empty. The file check then
                            // fails and the URI parse throws inside Afficher, which shows a
                            // message.
                            this.Afficher(lFileName);
                        }
                        catch (Exception)
                        {
                        }
                        
                    }
                    finally
                    {
                        // The download stream is disposed even if decoding or saving fails.
                        if (lStream != null)
                        {
                            lStream.Dispose();
                        }
                    }

                }
                else
                {
                    // si le fichier est un fichier local
                    string[] lFileList = (string[])e.Data.GetData(DataFormats.FileDrop);

                    // Affiche dans la PictureBox
                    try
                    {
                        // Only the first dropped file is used. The PictureBox loads it by path,
                        // and Afficher then loads it again for EXIF.
                        pictureBox1.ImageLocation = lFileList[0];
                        pictureBox1.Load();
                        this.Afficher(lFileList[0]);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // The image shown before the drop is disposed once another one has replaced it, which
            // releases its file.
            if ((lAncienneImage != null) && (pictureBox1.Image != lAncienneImage))
            {
                lAncienneImage.Dispose();
            }
        }

        /// <summary>
        /// Méthode pour gérer le Drag in
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // si le drop contient des fichiers on peut l'afficher
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Copy is allowed for any drop that carries files. Non-JPEG content is filtered
                // later, in Afficher.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            
        }

        /// <summary>
        /// Méthode pour gérer l'evenement du clique pour Fermer la fenêtre
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void quitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Gestion du menu help
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Cette Application sert à afficher les Exifs des photos tres rapidement pour pouvoir regarder comment elles ont été prises");
        }

        /// <summary>
        /// Gestion du menu à propos
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void aProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Application créé par Paul Martin. Version 2.0, date création 23/01/2011");
        }

        /// <summary>
        /// Dans le cas où des paramètres sont donnés en ligne de commande on affiche l'image associée
        /// Les informations Exif sont affichées dans le RichTextboX
        /// </summary>
        /// <param name="sender">programme appelant</param>
        /// <param name="e">Evénement</param>
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Running from Shown means the window is already visible when a slow load or an error
            // box appears.
            if (this.fArgs.Length > 0)
            {
                this.Afficher(this.fArgs[0]);
            }
        }

        private void copierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This copies only the current selection of the read-only text box, not its whole
            // content.
            this.richTextBox1.Copy();
        }
    }
}
