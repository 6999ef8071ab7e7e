/*
 * Runs a MySQL-backed sales form. On load it fills the product grid from the table named by tablo,
 * prepares in-memory sale and split-payment tables, reads settings from otoyedek, and looks up the
 * default customer and the company name. Two small text files beside the executable decide whether
 * a serial scale is used and whether its port is found by probing every port. When the scale is
 * on, readings from the open port are parsed on the UI thread into agirlikLbl. Settings are read
 * through dataGridViewAYR, so ayarcek must run before any code reads that grid's first row.
 */
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace zendeza
{
    public partial class satis : Form
    {
        /// <summary>
        /// Port kept open for the scale by FindAndOpenCOMPort and read by SerialPort_DataReceived;
        /// CheckPortForData probes with its own local port instead.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Button currently drawn as selected; it is null until the first group click, which is why
        /// HighlightGroupButton checks it before restoring the previous button's colours.
        /// </summary>
        private Button selectedGroupButton;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button grup1btn;
        private Button grup2btn;
        private Button grup3btn;
        private Button grup4btn;
        private Button grup5btn;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Label label1;
        private PictureBox pictureBox1;
        private Guna.UI2.WinForms.Guna2Button printButton;
        private Guna.UI2.WinForms.Guna2Button veresiyeBtn;
        private Guna.UI2.WinForms.Guna2Button F5yenileBtn;
        private Guna.UI2.WinForms.Guna2Button f7yenileBtn;
        private Guna.UI2.WinForms.Guna2Button kapatBtn;
        private Label agirlikLbl;
        private Guna.UI2.WinForms.Guna2Button mus1Btn;
        private Guna.UI2.WinForms.Guna2Button mus2Btn;
        private Panel panel2;
        private Guna.UI2.WinForms.Guna2Button okeyBtn;
        private Label musteriadiLbl;
        private Label musnoLbl;
        private Label label4;
        private Label label3;
        private Guna.UI2.WinForms.Guna2Button efatBtn;
        private Guna.UI2.WinForms.Guna2Button yenile2Btn;
        private Guna.UI2.WinForms.Guna2Button deleteButton;
        private Guna.UI2.WinForms.Guna2Button ikramBtn;
        private Guna.UI2.WinForms.Guna2Button guna2Button3;
        private Guna.UI2.WinForms.Guna2Button krediyenileBtn;
        private Guna.UI2.WinForms.Guna2Button parcaliBtn;
        private Label label5;
        private TextBox paraustuTxt;
        private Label label2;
        private TextBox alinanparaTxt;
        private Label toplamtutarLbl;
        private Label kayitsayisiLbl;
        private DataGridView dataGridViewSat;
        private DataGridView dataGridViewAYR;
        private Guna.UI2.WinForms.Guna2Button barkodBtn;
        private TextBox barkodTxt;
        private Panel mikpanel;
        private Button button13;
        private Button button12;
        private Button button11;
        private Button button10;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button3;
        private Button button2;
        private Button button1;
        private Guna.UI2.WinForms.Guna2Button panelgizleBtn;
        private TextBox miktarduzTxt;
        private Guna.UI2.WinForms.Guna2Button miktarOKBtn;
        private Label mikpanelLbl;
        private Panel veresiyePanel;
        private Guna.UI2.WinForms.Guna2Button guna2Button2;
        private DataGridView dataGridViewVeresiye;
        private TextBox veresiyeAramaTxt;
        private Panel parcalipanel;
        private Guna.UI2.WinForms.Guna2Button parcaligonderBtn;
        private Button parcaliSil;
        private Button parcalikredi;
        private Button parcaliNakitBtn;
        private Guna.UI2.WinForms.Guna2Button parcalikapatBtn;
        private DataGridView dataGridViewParcali;
        private TextBox parcaliTxt;
        private Label label7;
        private Label label6;
        private TextBox parcalikalanTxt;
        private Panel panelyazarkasa;
        private Label label8;
        private Timer timer1;
        private FlowLayoutPanel flowLayoutPanelgrup5;
        private FlowLayoutPanel flowLayoutPanelgrup2;
        private FlowLayoutPanel flowLayoutgrup3;
        private FlowLayoutPanel flowLayoutgrup4;
        private Panel panelFatura;
        private Label label15;
        private TextBox ftadresTxt;
        private Label label14;
        private TextBox ftilceTxt;
        private Label label13;
        private TextBox ftilTxt;
        private Label label12;
        private TextBox invoiceTaxOfficeTextBox;
        private Label label11;
        private TextBox ftsoyadTxt;
        private Label label10;
        private TextBox ftadTxt;
        private Label label9;
        private TextBox tcTxt;
        private Guna.UI2.WinForms.Guna2Button ftgonderBTn;
        private Button ftmusaraBtn;
        private Guna.UI2.WinForms.Guna2Button ftkapatBtn;
        private Guna.UI2.WinForms.Guna2Button fetchFoodButton;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem resimDuzenleToolStripMenuItem;
        private ToolStripMenuItem ekraniYenileToolStripMenuItem;
        private ToolStripMenuItem yazarkasaDuzenleToolStripMenuItem;
        private ToolStripMenuItem veritabaniOnarimToolStripMenuItem;
        private ToolStripMenuItem teraziDuzeltToolStripMenuItem;
        private Guna.UI2.WinForms.Guna2Button asBtn;
        private IContainer components = null;

        /// <summary>
        /// Replaced in satis_Load by the provider's connection; each method opens it when it is
        /// closed, and ayarcek and rsecmecek close it again after reading.
        /// </summary>
        private MySqlConnection baglanti = new MySqlConnection();
        /// <summary>
        /// Name of the product table read by rsecmecek. Load reads it at once, so a caller must set
        /// it before the form loads; backticks in it are doubled when it is quoted.
        /// </summary>
        public string tablo = "rsecme";
        /// <summary>
        /// Key used for the tanim lookup in ayarcek, and the text written to kullanici.txt when oyz
        /// is "-1".
        /// </summary>
        public string kulkod = "1";

        /// <summary>
        /// Sale lines; salesTableTwo gets the same nine columns in satis_Load.
        /// </summary>
        System.Data.DataTable salesTable = new System.Data.DataTable();
        System.Data.DataTable salesTableTwo = new System.Data.DataTable();
        /// <summary>
        /// Split-payment rows of type and amount; only splitTableOne is bound to
        /// dataGridViewParcali at load.
        /// </summary>
        System.Data.DataTable splitTableOne = new System.Data.DataTable();
        System.Data.DataTable splitTableTwo = new System.Data.DataTable();
        /// <summary>
        /// terazivar and otocomcek hold the first line of terazivar.txt and otocom.txt; "0", which
        /// is also kept when a file is empty, means off.
        /// </summary>
        private string terazivar = "0";
        private string otocomcek = "0";
        /// <summary>
        /// Set to 1 before otocombul first calls teraziduzeltt, so that call happens at most once
        /// per form instance.
        /// </summary>
        private int firstRunDone = 0;
        private bool portFound = false;
        /// <summary>
        /// Port name opened by FindAndOpenCOMPort: "COM" plus the settings value cpn, or the probed
        /// port when otocombul finds one.
        /// </summary>
        private string port = "";
        private string activePort;
        /// <summary>
        /// Static, so every CheckPortForData probe shares one event; as an AutoResetEvent it
        /// releases one wait per Set and then resets itself.
        /// </summary>
        private static System.Threading.AutoResetEvent dataReceivedEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Default customer number and name; satis_Load replaces both, using settings column pno
        /// and the matching musteri row.
        /// </summary>
        private string sabitmusno = "1";
        private string sabitmusadi = "PEŞİN";
        private string sirketadi = "";
        /// <summary>
        /// Read from settings column aus in ayarcek.
        /// </summary>
        private string birlestir = "0";
        private System.Data.DataTable settingsTable = new System.Data.DataTable();
        /// <summary>
        /// Settings column oyz; "-1" makes ayarcek fetch cashRegisterExe from tanim.yzk and write
        /// kulkod to kullanici.txt.
        /// </summary>
        private string yazarkasaOnline = "0";
        private string cashRegisterExe = "";
        private DataTable productTable = new DataTable();
        private DataTable productsTable = new DataTable();
        /// <summary>
        /// Group name, "grup1" to "grup5", of the last group handler that ran.
        /// </summary>
        private string seciligrup = "";
        private int fisno = 0;
        private string yenilefiyat = "F5";
        /// <summary>
        /// otoyedek.kok: "-1" adds gln and keyno to the grouped sales notification lists of TalmeLin.
        /// </summary>
        public static string kok = "0";
        public string veritabani = "";
        public string constring = "";
        public satis()
        {
            InitializeComponent();
        }
        private void satis_Load(object sender, EventArgs e)
        {
            MySqlConnectionProvider a = new MySqlConnectionProvider();
            baglanti = a.CreateConnection();
            rsecmecek();

            splitTableOne.Columns.Add("tip", typeof(string));
            splitTableOne.Columns.Add("tutar", typeof(double));
            splitTableTwo.Columns.Add("tip", typeof(string));
            splitTableTwo.Columns.Add("tutar", typeof(double));
            dataGridViewParcali.DataSource = splitTableOne;

            // The columns must exist before salesTable is bound below, because the grid builds its
            // columns from the schema at bind time and the following lines look them up by name.
            salesTable.Columns.Add("malkod", typeof(string));
            salesTable.Columns.Add("malad", typeof(string));
            salesTable.Columns.Add("birimfiyat", typeof(double));
            salesTable.Columns.Add("miktar", typeof(double));
            salesTable.Columns.Add("tutar", typeof(double));
            salesTable.Columns.Add("satisno", typeof(int));
            salesTable.Columns.Add("tahtip", typeof(string));
            salesTable.Columns.Add("grup", typeof(string));
            salesTable.Columns.Add("kdv", typeof(string));

            salesTableTwo.Columns.Add("malkod", typeof(string));
            salesTableTwo.Columns.Add("malad", typeof(string));
            salesTableTwo.Columns.Add("birimfiyat", typeof(double));
            salesTableTwo.Columns.Add("miktar", typeof(double));
            salesTableTwo.Columns.Add("tutar", typeof(double));
            salesTableTwo.Columns.Add("satisno", typeof(int));
            salesTableTwo.Columns.Add("tahtip", typeof(string));
            salesTableTwo.Columns.Add("grup", typeof(string));
            salesTableTwo.Columns.Add("kdv", typeof(string));

            dataGridViewSat.RowHeadersVisible = false;
            dataGridViewSat.DataSource = salesTable;
            // Hides the key, sale number, payment type, group and tax columns, leaving product,
            // unit price, quantity and total visible, with the numbers right-aligned.
            dataGridViewSat.Columns["malkod"].Visible = false;
            dataGridViewSat.Columns["satisno"].Visible = false;
            dataGridViewSat.Columns["tahtip"].Visible = false;
            dataGridViewSat.Columns["grup"].Visible = false;
            dataGridViewSat.Columns["kdv"].Visible = false;
            dataGridViewSat.Columns["malad"].Width = 140;
            dataGridViewSat.Columns["birimfiyat"].Width = 85;
            dataGridViewSat.Columns["miktar"].Width = 85;
            dataGridViewSat.Columns["tutar"].Width = 90;
            dataGridViewSat.Columns["malad"].HeaderText = "Ürün";
            dataGridViewSat.Columns["birimfiyat"].HeaderText = "B.Fiy";
            dataGridViewSat.Columns["miktar"].HeaderText = "Miktar";
            dataGridViewSat.Columns["tutar"].HeaderText = "Tutar";
            dataGridViewSat.Columns["birimfiyat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewSat.Columns["miktar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewSat.Columns["tutar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Fills dataGridViewAYR; the pno and cpn reads below take row 0 of that grid, so
            // otoyedek needs at least one row.
            ayarcek();

            // pno is the default customer number; musnoLbl then supplies the query parameter.
            sabitmusno = dataGridViewAYR.Rows[0].Cells["pno"].Value.ToString();
            musnoLbl.Text = sabitmusno;
            if (baglanti.State == ConnectionState.Closed)
            { baglanti.Open(); }
            // If no musteri row matches, ExecuteScalar returns null and ToString throws, which
            // ends Load before the scale setup. The connection opened above stays open after both
            // lookups.
            MySqlCommand komut = new MySqlCommand("select musadi from musteri where musno=@musno", baglanti);
            komut.Parameters.AddWithValue("@musno", musnoLbl.Text);
            sabitmusadi = komut.ExecuteScalar().ToString();
            musteriadiLbl.Text = sabitmusadi;

            // No ORDER BY, so this is whichever sirket row the server returns first.
            MySqlCommand komut2 = new MySqlCommand("select siradi from sirket limit 1", baglanti);
            sirketadi = komut2.ExecuteScalar().ToString();

            if (baglanti.State == ConnectionState.Closed)
            { baglanti.Open(); }

            printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            mus1Btn.BorderThickness = 2;
            // For example, cpn 3 gives "COM3"; otocombul may overwrite it.
            port = ("COM" + dataGridViewAYR.Rows[0].Cells["cpn"].Value.ToString());

            // A missing file is created empty; ReadAllLines then returns no lines and otocomcek
            // keeps "0".
            if (!File.Exists(Application.StartupPath + @"\otocom.txt"))
            {
                using (FileStream fss = new FileStream(Application.StartupPath + @"\otocom.txt", FileMode.CreateNew, FileAccess.Write))
                { }
            }
            else { }

            string[] lines = File.ReadAllLines(Application.StartupPath + @"\otocom.txt");
            if (lines.Length > 0)
            {
                otocomcek = lines[0];
            }

            // The same pattern for terazivar.txt: a missing or empty file leaves terazivar at "0",
            // which skips all serial setup.
            if (!File.Exists(Application.StartupPath + @"\terazivar.txt"))
            {
                using (FileStream fss = new FileStream(Application.StartupPath + @"\terazivar.txt", FileMode.CreateNew, FileAccess.Write))
                { }
            }
            else { }

            string[] lin = File.ReadAllLines(Application.StartupPath + @"\terazivar.txt");
            if (lin.Length > 0)
            {
                terazivar = lin[0];
            }

            // With the scale on, probing (when otocomcek is not "0") runs first so
            // FindAndOpenCOMPort opens the port it found; otherwise it opens the port from
            // settings.
            if (terazivar != "0")
            {
                if (otocomcek != "0")
                {
                    otocombul();
                }
                FindAndOpenCOMPort();
            }
            barkodTxt.Focus();
        }
        /// <summary>
        /// Tries the ports in the order SerialPort.GetPortNames returns them and keeps the first
        /// one that delivers any text within the probe's wait. activePort is not cleared before the
        /// loop, so a value from an earlier success stays set.
        /// </summary>
        private void otocombul()
        {
            string[] portNames = SerialPort.GetPortNames();
            foreach (string portName in portNames)
            {
                if (CheckPortForData(portName))
                {
                    activePort = portName;             
                    port = activePort;
                    break;
                }
            }

            // When no port answered, shows a warning and calls teraziduzeltt, but only on the
            // first such miss.
            if (activePort == null)
            {
                MessageBox.Show("Aktif veri alan bir port bulunamadı. Otomatik düzeltme yapılacak");
                if (firstRunDone == 0)
                {
                    firstRunDone = 1;
                    teraziduzeltt();
                }
            }
        }
        /// <summary>
        /// Opens the named port at 9600 baud, 8 data bits, no parity and one stop bit, then waits
        /// up to 1000 ms for non-empty text. It returns true only if the handler saw text; an
        /// exception, for example on opening a port already in use, is caught and yields false.
        /// </summary>
        private static bool CheckPortForData(string portName)
        {
            SerialPort serialPort = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);

            bool dataReceived = false;

            try
            {
                // The handler runs on a serial worker thread; it sets the flag and ends the wait
                // early.
                serialPort.DataReceived += (sender, e) =>
                {
                    SerialPort sp = (SerialPort)sender;
                    string message = sp.ReadExisting();

                    if (!string.IsNullOrEmpty(message))
                    {
                        dataReceived = true;
                        dataReceivedEvent.Set(); // Signal that data has been received
                    }
                };

                serialPort.Open();
                // A timeout and an early signal both go on to close the port; the result depends
                // only on dataReceived.
                if (!dataReceivedEvent.WaitOne(1000))
                {
                    // Timeout occurred, meaning no data received in the expected time
                }

                serialPort.Close();
            }
            catch (Exception ex)
            {
                
            }

            return dataReceived;
        }
        /// <summary>
        /// Opens the port named by port with the same 9600 8N1 settings as the probe and attaches
        /// SerialPort_DataReceived. On failure it shows the message in an error box, and the port
        /// stays closed.
        /// </summary>
        private void FindAndOpenCOMPort()
        {
            try
            {
                serialPort = new SerialPort(port, 9600, Parity.None, 8, StopBits.One);
                serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
                serialPort.Open(); // Port Aç
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hata: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs on a serial worker thread. ReadLine blocks until a newline arrives, then Invoke
        /// hands the text to the UI thread, since agirlikLbl may only be changed there.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string data = serialPort.ReadLine();
                this.Invoke(new Action(() =>
                {
                    // Regex ile rakamları ve ondalık ayırıcı olan noktayı içeren alt dizeyi çıkar
                    var match = System.Text.RegularExpressions.Regex.Match(data.Trim(), @"\d+(\.\d+)?");
                    // Example: "ST,GS,  12.5kg" matches "12.5", which is parsed with the invariant
                    // culture so the dot is the decimal separator under any locale, and is shown
                    // as "12.500". The minus sign is not in the pattern, so "-0.2" shows "0.200".
                    // If nothing matches, parsing "" throws; Invoke passes the exception back to
                    // the outer catch, which drops that reading.
                    agirlikLbl.Text = Convert.ToDouble(match.Value, System.Globalization.CultureInfo.InvariantCulture).ToString("0.000");
                }));
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Reloads otoyedek into settingsTable (Clear removes the rows but keeps the columns),
        /// binds it to dataGridViewAYR and reads aus, oyz and kok from the first row. The
        /// connection is opened and closed around each query.
        /// </summary>
        private void ayarcek()
        {
            if (baglanti.State == ConnectionState.Closed)
            {
                baglanti.Open();
            }
            settingsTable.Clear();
            MySqlDataAdapter adtr = new MySqlDataAdapter("select * from otoyedek", baglanti);
            adtr.Fill(settingsTable);
            dataGridViewAYR.DataSource = settingsTable;
            if (baglanti.State == ConnectionState.Open)
            {
                baglanti.Close();
            }
            birlestir = dataGridViewAYR.Rows[0].Cells["aus"].Value.ToString();
            yazarkasaOnline = dataGridViewAYR.Rows[0].Cells["oyz"].Value.ToString();
            kok = dataGridViewAYR.Rows[0].Cells["kok"].Value.ToString();
            // When oyz is "-1", reads the tanim.yzk value for kulkod, then writes kulkod to
            // kullanici.txt, replacing any earlier content.
            if (yazarkasaOnline == "-1")
            {
                if (baglanti.State == ConnectionState.Closed)
                {
                    baglanti.Open();
                }
                MySqlCommand kom = new MySqlCommand("select yzk from tanim where kod=@kod", baglanti);
                kom.Parameters.AddWithValue("@kod", kulkod);
                cashRegisterExe = kom.ExecuteScalar().ToString();
                if (baglanti.State == ConnectionState.Open)
                {
                    baglanti.Close();
                }
                if (!File.Exists(Application.StartupPath + @"\kullanici.txt"))
                {
                    using (FileStream fss = new FileStream(Application.StartupPath + @"\kullanici.txt", FileMode.CreateNew, FileAccess.Write))
                    { }
                }
                else { }

                StreamWriter writer = new StreamWriter(Application.StartupPath + @"\kullanici.txt");
                writer.Write(kulkod);
                writer.Close();
            }
        }
        /// <summary>
        /// Loads every row of the table named in tablo, ordered by ino, into productTable and binds
        /// it to dataGridView1, then runs all five group handlers. A table name cannot be a query
        /// parameter, so it is wrapped in backticks with any inner backticks doubled.
        /// </summary>
        private void rsecmecek()
        {

            if (baglanti.State == ConnectionState.Closed)
            {
                baglanti.Open();
            }
            productTable.Clear();
            MySqlDataAdapter adtr = new MySqlDataAdapter("select * from `" + tablo.Replace("`", "``") + "` order by ino", baglanti);
            adtr.Fill(productTable);
            dataGridView1.DataSource = productTable;          
            if (baglanti.State == ConnectionState.Open)
            {
                baglanti.Close();
            }
            // Group 1 is clicked last so that it ends up highlighted and stored in seciligrup as
            // the starting group. The handlers are called directly: the form is not visible yet
            // during Load, and PerformClick does nothing for a button that cannot be selected.
            grup2btn_Click(grup2btn, EventArgs.Empty);
            grup3btn_Click(grup3btn, EventArgs.Empty);
            grup4btn_Click(grup4btn, EventArgs.Empty);
            grup5btn_Click(grup5btn, EventArgs.Empty);

            grup1btn_Click(grup1btn, EventArgs.Empty);
        }
        /// <summary>
        /// Each group handler marks its button, records its group name, passes that name to
        /// urunlercek, then empties and focuses barkodTxt so scanned input lands there. The five
        /// handlers differ only in the group string, and sender must be a Button.
        /// </summary>
        private void grup1btn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            HighlightGroupButton(btn);
            seciligrup = "grup1";
            urunlercek("grup1");
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        private void grup2btn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            HighlightGroupButton(btn);
            seciligrup = "grup2";
            urunlercek("grup2");
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        private void grup3btn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            HighlightGroupButton(btn);
            seciligrup = "grup3";
            urunlercek("grup3");
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        private void grup4btn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            HighlightGroupButton(btn);
            seciligrup = "grup4";
            urunlercek("grup4");
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        private void grup5btn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            HighlightGroupButton(btn);
            seciligrup = "grup5";
            urunlercek("grup5");
            barkodTxt.Text = "";
            barkodTxt.Focus();
        }
        /// <summary>
        /// Restores the previous button to light gray with black text and paints the new one steel
        /// blue; the new button's text colour is not changed.
        /// </summary>
        private void HighlightGroupButton(Button btn)
        {
            if (selectedGroupButton != null)
            {
                selectedGroupButton.BackColor = Color.LightGray;
                selectedGroupButton.ForeColor = Color.Black;
            }
            btn.BackColor = Color.SteelBlue;
            selectedGroupButton = btn;
        }
        #region satılanlar
        string datatableHangi = "sat";
        int fisnosat = 0;
        int fisnosat2 = 0;
        string kapatcevap = "";
        /// <summary>
        /// Its PrintPage event is wired once, in satis_Load, to PrintDocument_PrintPage.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
        DataTable customersTable = new DataTable();
        string invoiceCustomerNumber = "";
        #endregion
    }
}
