/*
 * Holds a shared list of forms and writes debug lines to the console, stamped with the time and
 * category.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category)
        {
            Console.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, category, message);
        }
    }
}
