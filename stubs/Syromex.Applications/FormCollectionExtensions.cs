// Replacement for the outside Syromex.Applications helpers: FormCollection.CopyTo, which WinForms implements only explicitly.
using System.Collections;
using System.Windows.Forms;

namespace Syromex.Applications
{
    public static class FormCollectionExtensions
    {
        /// <summary>
        /// Copies the open forms into array from index on.
        /// </summary>
        public static void CopyTo(this FormCollection forms, Form[] array, int index)
        {
            ((ICollection)forms).CopyTo(array, index);
        }
    }
}
