// Stand-in for AutoCAD's Autodesk.AutoCAD.ApplicationServices, not AutoCAD itself: one in-memory
// document at a time, and dialogs shown as plain Windows Forms dialogs.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static readonly DocumentCollection documentManager = new DocumentCollection();

        public static DocumentCollection DocumentManager
        {
            get { return documentManager; }
        }

        public static void UpdateScreen()
        {
        }

        public static DialogResult ShowModalDialog(Form formToShow)
        {
            return formToShow.ShowDialog();
        }

        public static void ShowAlertDialog(string message)
        {
            MessageBox.Show(message);
        }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; private set; }

        /// <summary>
        /// Reads the drawing's entities from a DXF file and makes it the active document.
        /// </summary>
        public Document Open(string fileName)
        {
            Database database = new Database(fileName);
            AcadHost.Program.ReadEntities(database, fileName);
            MdiActiveDocument = new Document(database);
            return MdiActiveDocument;
        }
    }

    public class Document
    {
        internal Document(Database database)
        {
            Database = database;
            Editor = new Editor(database);
        }

        public Database Database { get; private set; }

        public Editor Editor { get; private set; }

        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }
    }

    /// <summary>
    /// Only one command runs at a time here, so the lock has nothing to hold.
    /// </summary>
    public sealed class DocumentLock : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
