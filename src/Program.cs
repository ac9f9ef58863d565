namespace Imaxif
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Point d'entrée de l'application
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Lance le Form principal avec les paramètres de la ligne de commande
        /// </summary>
        /// <param name="aArgs">Tableau de paramètres de la ligne de commande</param>
        [STAThread]
        private static void Main(string[] aArgs)
        {
            Application.Run(new Form1(aArgs));
        }
    }
}
