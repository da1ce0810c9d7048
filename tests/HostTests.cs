/*
 * Tests the host's session controller and its forms by building a session by hand: Session stores
 * a notifier, a PC/SC driver with an open context, the main form and a wrapped FakeWidget in the
 * controller's private fields through the reflection helpers F, Set and Call. It then ties
 * FakeWidget's update event to the controller's private handler, so FakeWidget.Update calls drive
 * the host's handling of widget keys. FakeNotifier keeps the last message or question and returns
 * a preset yes/no answer, which lets tests steer close and exit. Tests that open a dialog start a
 * WinForms Timer first, whose ticks find and close or fill that dialog so the blocking call can
 * return. Singleton forms are disposed or reset afterwards so later tests get new instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalveVan;
using RALNONO;
using RALNONO.Gui;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// The host 007's jobs through its own controllers and forms, with a widget and a card double
    /// (below) standing in for the plug-ins, and cards reached through the PC/SC stand-in.
    /// </summary>
    public class HostTests
    {
        /// <summary>
        /// Implements IWidget with a container setter that discards its value and a Load that
        /// always returns true; Info is built at construction from this test assembly's metadata
        /// through WidgetInfo.getDllInfo.
        /// </summary>
        class FakeWidget : IWidget
        {
            /// <summary>
            /// Set by Unload, so a test can see whether the controller unloaded the widget.
            /// </summary>
            public bool Unloaded;
            public WidgetMDI WidgetContainer { set { } }
            public WidgetInfo Info { get; } = WidgetInfo.getDllInfo(typeof(FakeWidget));
            public event delWidgetLoaded EventWidgetLoaded;
            public event delWidgetUpdate EventWidgetUpdate;
            public event delWidgetUnloaded EventWidgetUnloaded;
            public bool Load(params object[] args) { return true; }
            public bool Unload() { Unloaded = true; return true; }
            /// <summary>
            /// Raises EventWidgetUpdate with no null check, so Update may be called only after a
            /// handler is attached, as Session does; otherwise it throws NullReferenceException.
            /// </summary>
            public void Update(string key, params object[] args) { EventWidgetUpdate(this, key, args); }
        }

        class FakeCard : SmartCard
        {
            public FakeCard(ISmartCardReader reader) : base(CARD_TYPE.Contactless, reader) { }
        }

        class FakeNotifier : INotifier
        {
            /// <summary>
            /// Holds whichever notice, error, warning or question came last, so each assertion
            /// checks only the most recent one.
            /// </summary>
            public string Last;
            /// <summary>
            /// Returned by AskYesNo; it is false by default, so every question is refused unless a
            /// test sets it.
            /// </summary>
            public bool Answer;
            public void NotifySuccess(string notice) { Last = notice; }
            public void NotifyError(string errorMsg) { Last = errorMsg; }
            public void NotifyWarning(string warningMsg) { Last = warningMsg; }
            public bool AskYesNo(string question) { Last = question; return Answer; }
        }

        /// <summary>
        /// Searches public and non-public instance fields of the runtime type; a private field
        /// declared in a base class is not found, and a missing name throws NullReferenceException
        /// at GetValue.
        /// </summary>
        static object F(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Unlike F, only non-public fields are searched, so a public field name gives null and
        /// throws.
        /// </summary>
        static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>
        /// The args must match the method's parameters, and an exception thrown inside it arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>A controller with its main window and a loaded widget double, as after New Session.</summary>
        static ControllerCardTool Session(FakeNotifier notifier, FakeWidget fake)
        {
            ControllerCardTool controller = new ControllerCardTool();
            Set(controller, "notifier", notifier);
            PcscDriver driver = new PcscDriver();
            driver.establishContext(SCARD_SCOPE.User);
            Set(controller, "mainPcscDriver", driver);
            // The form takes the controller, so it can only be built after the notifier and driver
            // are stored, and is then stored back as the controller's mainForm.
            FormMdiCardTool main = new FormMdiCardTool(controller);
            Set(controller, "mainForm", main);
            Widget widget = new Widget(fake);
            Set(controller, "currentWidget", widget);
            // Binds the controller's private handler as an instance delegate, so FakeWidget.Update
            // reaches the same code that handles a widget's update keys.
            fake.EventWidgetUpdate += (delWidgetUpdate)Delegate.CreateDelegate(typeof(delWidgetUpdate), controller,
                typeof(ControllerCardTool).GetMethod("EventHandler_EventWidgetUpdate", BindingFlags.NonPublic | BindingFlags.Instance));
            // This leaves the main form in the state that the close and language tests check
            // against.
            main.LoadedWidget = widget;
            main.EnableCloseConnectionButton = true;
            return controller;
        }

        static PcscReader Reader()
        {
            // Opens a user-scope context of its own, separate from the controller's, and connects
            // to readers[0] in shared mode with T0 or T1, so a test using it needs at least one
            // listed reader.
            PcscDriver driver = new PcscDriver();
            driver.establishContext(SCARD_SCOPE.User);
            string[] readers;
            int count;
            driver.listReaders(out readers, out count);
            PcscReader reader = new PcscReader(driver);
            reader.connect(readers[0], SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T0 | SCARD_PROTOCOL.T1);
            return reader;
        }

        [Fact]
        public void NewSessionListsTheWidgetsThatReferenceTheChosenReader()
        {
            // LibraryManager is a singleton shared by all tests, so its widgets are cleared first
            // to make this one the only widget the form can offer.
            Widget widget = new Widget(new FakeWidget());
            LibraryManager.Instance.Widgets.Clear();
            LibraryManager.Instance.Widgets[widget.WidgetToLoad.Info.Guid] = widget;
            ControllerSession session = new ControllerSession(LibraryManager.Instance);
            FormNewSession form = (FormNewSession)F(session, "form");
            // The card's DllInfo comes from this test assembly and the reader's from the PC/SC
            // library, and selecting a node matches widgets against that library.
            form.SupportedCards = new Dictionary<DllInfo, SmartCard> { { DllInfo.getDllInfo(typeof(FakeCard)), new FakeCard(null) } };
            form.SupportedReaders = new Dictionary<DllInfo, ISmartCardReader> { { DllInfo.getDllInfo(typeof(PcscReader)), new PcscReader(new PcscDriver()) } };
            TreeView tree = (TreeView)F(form, "TreeViewLibraries");
            form.Show();

            // The test assembly references the PC/SC library, not itself: the card lists nothing.
            tree.SelectedNode = tree.Nodes["smartcard"].Nodes["picc"].Nodes[0];
            Assert.Null(form.SelectedWidget);
            tree.SelectedNode = tree.Nodes["smartcardreader"].Nodes["pcsc"].Nodes[0];
            // Assert.Same shows that the form returns the registered instance itself, not a copy.
            Assert.Same(widget, form.SelectedWidget);
            form.Dispose();
        }

        [Fact]
        public void CloseConnectionAsksUnloadsTheWidgetAndOpensAFreshContext()
        {
            FakeNotifier notifier = new FakeNotifier();
            FakeWidget fake = new FakeWidget();
            ControllerCardTool controller = Session(notifier, fake);
            FormMdiCardTool main = (FormMdiCardTool)F(controller, "mainForm");
            PcscDriver before = (PcscDriver)F(controller, "mainPcscDriver");

            // Answer is still false, so the question is refused and the session, widget and
            // context stay as they were.
            controller.CloseSession(false);
            Assert.False(fake.Unloaded);

            notifier.Answer = true;
            // After a yes the widget is unloaded and cleared, the close button is disabled, and a
            // new driver with its own established context replaces the old one.
            controller.CloseSession(false);
            Assert.True(fake.Unloaded);
            Assert.Null(F(controller, "currentWidget"));
            Assert.Null(main.LoadedWidget);
            Assert.False(main.EnableCloseConnectionButton);
            PcscDriver after = (PcscDriver)F(controller, "mainPcscDriver");
            Assert.NotSame(before, after);
            // A nonzero HContext marks an established context; 0 is what release leaves, as the
            // close-box test checks.
            Assert.NotEqual(0, after.HContext);
        }

        [Fact]
        public void ExitAsksAndANoKeepsTheContext()
        {
            FakeNotifier notifier = new FakeNotifier();
            ControllerCardTool controller = Session(notifier, new FakeWidget());
            // A refused exit returns false and leaves the controller's context open.
            Assert.False(controller.TerminateCardTool());
            Assert.Equal("Are you sure you want to exit ?", notifier.Last);
            Assert.NotEqual(0, ((PcscDriver)F(controller, "mainPcscDriver")).HContext);
        }

        [Fact]
        public void CloseBoxAsksReleasesTheContextAndClosesWithoutError()
        {
            FakeNotifier notifier = new FakeNotifier { Answer = true };
            ControllerCardTool controller = Session(notifier, new FakeWidget());
            FormMdiCardTool main = (FormMdiCardTool)F(controller, "mainForm");
            PcscDriver driver = (PcscDriver)F(controller, "mainPcscDriver");
            WidgetForm child = new WidgetForm();
            IntPtr handle = main.Handle; // a window without Show, whose Shown opens New Session
            main.WidgetAdd(ref child);
            Exception thrown = null;
            // The handler records any exception that WinForms reports through
            // Application.ThreadException while closing; it is detached in finally so later tests
            // are not affected.
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => thrown = e.Exception;
            Application.ThreadException += handler;
            try { main.Close(); } // what the close box's WM_CLOSE does
            finally { Application.ThreadException -= handler; }
            Assert.Equal("Are you sure you want to exit ?", notifier.Last);
            // With Answer true the close goes ahead: the context is released to 0 and the main
            // form is disposed.
            Assert.Equal(0, driver.HContext);
            Assert.True(main.IsDisposed);
            Assert.Null(thrown);
        }

        [Fact]
        public void ApduConsoleTransmitsThroughTheWidgetsCard()
        {
            FakeNotifier notifier = new FakeNotifier();
            FakeWidget fake = new FakeWidget();
            ControllerCardTool controller = Session(notifier, fake);
            FormMdiCardTool main = (FormMdiCardTool)F(controller, "mainForm");
            // Cleared first, so the assertion proves that the SmartCard update switched it on.
            main.EnableToolAPDUConsole = false;
            // The "SmartCard" key hands the host a card on a connected reader; the controller
            // keeps it in its private activeCard field, read back below.
            fake.Update("SmartCard", new FakeCard(Reader()));
            Assert.True(main.EnableToolAPDUConsole);

            FormAPDUConsole form = FormAPDUConsole.Instance;
            ControllerAPDUConsole console = new ControllerAPDUConsole((SmartCard)F(controller, "activeCard"), form, notifier);
            var command = (RALNONO.Gui.CustomControls.DataGridViewHex)F(form, "DGHexCommand");
            var dataIn = (RALNONO.Gui.CustomControls.DataGridViewHex)F(form, "DGHexDataIn");
            var le = (RALNONO.Gui.CustomControls.DataGridViewHex)F(form, "DGHexLe");
            command.SetHexData(new byte[] { 0xFF, 0xD6, 0x00, 0x08, 0x04 });
            // The data grid is sized to four cells before it is filled with the four data bytes.
            dataIn.InitializeHexGrid(4);
            dataIn.SetHexData(new byte[] { 0x11, 0x22, 0x33, 0x44 });
            console.Transmit();
            command.SetHexData(new byte[] { 0xFF, 0xB0, 0x00, 0x08, 0x00 });
            le.SetHexData(new byte[] { 0x04 });
            // The response data of this second transmit must equal the four bytes sent as data in
            // the first, with the status and label shown in the assertions below.
            console.Transmit();

            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 }, ((RALNONO.Gui.CustomControls.DataGridViewHex)F(form, "DGHexDataOut")).GetHexData());
            Assert.Equal(new byte[] { 0x90, 0x00 }, ((RALNONO.Gui.CustomControls.DataGridViewHex)F(form, "DGHexSWStatus")).GetHexData());
            Assert.StartsWith("0 - ", ((Label)F(form, "LabelStatus")).Text);

            // With no active card, Transmit stops before sending and only notifies, which is
            // checked through the notifier's last message.
            console.ActiveCard = null;
            console.Transmit();
            Assert.Equal("No active connection to a smart card reader. Transmit aborted.", notifier.Last);
            // Reset so that the next use of Instance creates a new console form.
            FormAPDUConsole.Instance = null;
        }

        /// <summary>
        /// Checks the radio buttons named "RadioButton" plus mode and option, fills the hex boxes,
        /// and invokes the chosen click handler directly. It returns the output without spaces, or
        /// the information label's text when no output was written, which is how error messages
        /// reach assertions. The form is disposed and the singleton reset in finally, even when the
        /// handler throws.
        /// </summary>
        static string Des(string mode, string option, string data, string key, string iv = "", string button = "ButtonEncrypt_Click")
        {
            FormDESCalculator form = FormDESCalculator.Instance;
            try
            {
                ((RadioButton)F(form, "RadioButton" + mode)).Checked = true;
                ((RadioButton)F(form, "RadioButton" + option)).Checked = true;
                ((TextBox)F(form, "HexBoxInitialVector")).Text = iv;
                ((TextBox)F(form, "HexBoxDataIn")).Text = data;
                ((TextBox)F(form, "HexBoxKey")).Text = key;
                Call(form, button, null, EventArgs.Empty);
                string output = ((TextBox)F(form, "HexBoxDataOut")).Text;
                // For example, an output of "85 E8 13" is returned as "85E813".
                return output != "" ? output.Replace(" ", "") : ((Label)F(form, "LabelInformation")).Text;
            }
            finally
            {
                form.Dispose();
                FormDESCalculator.Instance = null;
            }
        }

        /// <summary>Expected values computed with openssl (des-ecb, des-cbc, des-ede-cbc).</summary>
        [Fact]
        public void DesCalculatorComputesTheSameAsAnotherDes()
        {
            // ECB takes no IV while CBC and MAC take one; the MAC result is a single eight-byte
            // block from sixteen bytes of data.
            Assert.Equal("85E813540F0AB405B64CB5ACDF11937F", Des("DES", "ECB", "0123456789ABCDEF0011223344556677", "133457799BBCDFF1"));
            Assert.Equal("BF3A0145A1A5A1039B5F02AFB81A6171", Des("3DES", "CBC", "0123456789ABCDEF0011223344556677", "0123456789ABCDEFFEDCBA9876543210", "1122334455667788"));
            Assert.Equal("08151164EE0AEA40", Des("DES", "MAC", "0123456789ABCDEF0011223344556677", "133457799BBCDFF1", "1122334455667788"));
            // A 3DES key whose halves are equal is single DES with its first half.
            Assert.Equal("85E813540F0AB405", Des("3DES", "ECB", "0123456789ABCDEF", "133457799BBCDFF1133457799BBCDFF1"));
            // Keys of seven and forty hex digits are neither 16 nor 24 bytes, so nothing is
            // written to the output and Des returns the label's message.
            Assert.Equal("Key for 3DES encryption must be 16 or 24 bytes.", Des("3DES", "ECB", "0123456789ABCDEF", "1334577"));
            Assert.Equal("Key for 3DES encryption must be 16 or 24 bytes.", Des("3DES", "ECB", "0123456789ABCDEF", "133457799BBCDFF1133457799BBCDFF101020304"));
        }

        /// <summary>Weak keys, which the public API refuses; expected values computed with openssl
        /// (des-ecb, des-ede3, des-ede).</summary>
        [Fact]
        public void DesCalculatorTakesWeakKeys()
        {
            Assert.Equal("CEAD373DB80EABF8", Des("DES", "ECB", "0102030405060708", "0000000000000000"));
            Assert.Equal("CEAD373DB80EABF8", Des("DES", "ECB", "0102030405060708", "0000000000000000", "", "ButtonDecrypt_Click"));
            // The first two keys equal: single DES with the last one.
            Assert.Equal("9AB9B188B16A6240", Des("3DES", "ECB", "0001020304050607", "0123456789ABCDEF0123456789ABCDEF1122334455667788"));
            Assert.Equal("CEB90B2B4A3BD03A", Des("3DES", "ECB", "0001020304050607", "0123456789ABCDEF0123456789ABCDEF1122334455667788", "", "ButtonDecrypt_Click"));
            // A weak eight-byte part in a key that is not weak as a whole.
            Assert.Equal("18F608A9380F4E78", Des("3DES", "ECB", "0001020304050607", "00000000000000000123456789ABCDEF"));
            // Decrypting the previous output with the same key gives back the original data, a
            // round trip through the form.
            Assert.Equal("0001020304050607", Des("3DES", "ECB", "18F608A9380F4E78", "00000000000000000123456789ABCDEF", "", "ButtonDecrypt_Click"));
        }

        [Fact]
        public void LanguageSwitchReappliesResourcesAndSavesTheChoice()
        {
            FakeNotifier notifier = new FakeNotifier();
            ControllerCardTool controller = Session(notifier, new FakeWidget());
            FormMdiCardTool main = (FormMdiCardTool)F(controller, "mainForm");
            main.LoadedWidget.WidgetToLoad.Info.IsMultiLanguage = true;
            try
            {
                // ChangeLanguage is private and takes a culture name; it saves the choice, which a
                // new UserSettings instance reads back.
                Call(main, "ChangeLanguage", "zh-CHS");
                Assert.Equal("zh-CHS", new UserSettings().language);
                Assert.True(((ToolStripMenuItem)F(main, "ToolStripMenuChinese")).Checked);
                // No Chinese texts ship, so the neutral ones are applied.
                Assert.Equal("DalveVan Smart Card Tool", main.Text);
                // Switching language keeps the session state, so the close button stays enabled.
                Assert.True(main.EnableCloseConnectionButton);
            }
            finally
            {
                // Restored in finally because the saved setting outlives the test and would change
                // the language of later runs.
                Call(main, "ChangeLanguage", "en-US");
            }
            Assert.Equal("en-US", new UserSettings().language);
        }

        [Fact]
        public void WidgetAboutShowsTheWidgetsNameAndVersion()
        {
            ControllerCardTool controller = Session(new FakeNotifier(), new FakeWidget());
            string name = null, version = null;
            // ShowWidgetAbout does not return until the about form closes, so ticks every 100 ms
            // on the same UI thread find that form, read its labels and close it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open is FormAboutWidget)
                    {
                        timer.Stop();
                        name = ((Label)F(open, "LabelWidgetName")).Text;
                        version = ((Label)F(open, "LabelVersionInfo")).Text;
                        open.Close();
                        return;
                    }
            };
            timer.Start();
            controller.ShowWidgetAbout();
            // Title and "Version " plus Version come from the same assembly metadata that
            // FakeWidget's Info is built from.
            Assert.Equal(DllInfo.getDllInfo(typeof(FakeWidget)).Title, name);
            Assert.Equal("Version " + DllInfo.getDllInfo(typeof(FakeWidget)).Version, version);
        }

        [Fact]
        public void WidgetHelpLooksForTheHelpFileBesideTheWidget()
        {
            FakeNotifier notifier = new FakeNotifier();
            FakeWidget fake = new FakeWidget();
            // Info is the object the controller reads, so setting HelpFile before Session is
            // enough.
            fake.Info.HelpFile = "fakewidget.chm";
            ControllerCardTool controller = Session(notifier, fake);
            controller.ShowWidgetHelpFile();
            // FilePath is joined directly to the file name, so the expected text assumes FilePath
            // already ends with a separator.
            Assert.EndsWith(fake.Info.FilePath + "fakewidget.chm", notifier.Last);
        }

        [Fact]
        public void StatusBarShowsTheWidgetsCommandDescription()
        {
            FakeWidget fake = new FakeWidget();
            ControllerCardTool controller = Session(new FakeNotifier(), fake);
            // The "CommandDescription" key puts its argument into the status bar label.
            fake.Update("CommandDescription", "Reads a block");
            FormMdiCardTool main = (FormMdiCardTool)F(controller, "mainForm");
            Assert.Equal("Reads a block", ((ToolStripStatusLabel)F(main, "ToolStripStatusLabelCommandDescription")).Text);
        }

        /// <summary>
        /// Yields depth-first and lazily, each control before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control nested in All(child))
                    yield return nested;
            }
        }

        [Fact]
        public void ExportLogWritesTheWidgetsLogToTheChosenFile()
        {
            FakeNotifier notifier = new FakeNotifier();
            FakeWidget fake = new FakeWidget();
            ControllerCardTool controller = Session(notifier, fake);
            string file = Path.Combine(Path.GetTempPath(), "host-export-test.txt");
            // Deleted first so that a leftover file cannot satisfy the read below.
            File.Delete(file);
            // The export opens a save dialog; every 200 ms the tick looks through open forms for a
            // visible editable combo box, types the path there and presses a button labelled Save.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    foreach (Control c in All(open))
                        if (c is ComboBox && c.Visible && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                        {
                            timer.Stop();
                            c.Text = file;
                            foreach (Control b in All(open))
                                if (b is Button && b.Text == "Save")
                                    ((Button)b).PerformClick();
                            return;
                        }
            };
            timer.Start();
            // The "ExportLogFile" key passes the log text; the call returns only after the dialog
            // closes.
            fake.Update("ExportLogFile", "> FF B0 00 04 04");
            // The file is read as UTF-16 (Encoding.Unicode) and must begin with the widget's name
            // and " - ", followed by the log text.
            string written = File.ReadAllText(file, System.Text.Encoding.Unicode);
            Assert.StartsWith(fake.Info.Name + " - ", written);
            Assert.Contains("> FF B0 00 04 04", written);
            Assert.Equal("Log file saved to " + file, notifier.Last);
            File.Delete(file);
        }
    }
}
