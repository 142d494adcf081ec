// Temporary placeholders so that MiteRix builds; the real classes come from another branch.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    public class ScriptException : Exception
    {
        public ScriptException(string message) : base(message) { }
    }

    public class frmInput : MELMEVIOForm
    {
        public string Input = "";
        public frmInput(string title, string message, string text, string defaultValue) { Text = title; Input = defaultValue; }
    }

    public class frmCalendar : MELMEVIOForm
    {
        public DateTime SelectedDate = DateTime.Today;
    }

    public class frmMultipleResultsMessage : MELMEVIOForm
    {
    }

    public class frmResendExport : MELMEVIOForm
    {
        public enum ResendType { resendSession, resendDate }
        public ResendType ResendKind;
        public string ResendData = "";
        public List<DateTime> DateList = new List<DateTime>();
    }

    public class frmSearch : MELMEVIOForm
    {
        public bool RestoreUpperLeftOnly;
        public event SearchContextChangedHandler SearchTextChanged;
        public frmSearch(List<field> fields) { if (SearchTextChanged != null) SearchTextChanged(fields); }
    }

    public class DataGridViewPrinter
    {
        public DataGridViewPrinter(DataGridView grid, PrintDocument doc, bool centerOnPage, bool withTitle, string title, Font titleFont, Color titleColor, bool withPaging) { }
        public bool DrawDataGridView(Graphics g) { return false; }
    }
}

namespace Garranix.Tools.Network
{
    public class MELMEVIONetwork
    {
        public MELMEVIONetwork(int hwnd, string machine, string domain, string user, string password) { }
        public bool ConnectIPC() { return false; }
        public bool DisconnectIPC() { return true; }
    }
}
