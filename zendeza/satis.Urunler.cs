/*
 * Builds product tiles from rows already loaded in dataGridView1 and shows one of five tile panels
 * at a time. urunlercek takes a group name. If that group's flow panel has no controls yet, it
 * builds one tile per product number: a bordered Panel holding a PictureBox and a Label, sized and
 * placed like the templates panel1, pictureBox1 and label1. A tile is matched to a grid row
 * through the "ino" column, takes its picture from the path in "resim" and its text from "ad" and
 * "fiyat". While a panel still holds controls, later calls for its group only swap which panel is
 * visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace zendeza
{
    public partial class satis : Form
    {
        /// <summary>
        /// Builds the tile panel for grupadi on first use and makes it the only visible one of
        /// flowLayoutPanel2, flowLayoutPanelgrup2, flowLayoutgrup3, flowLayoutgrup4 and
        /// flowLayoutPanelgrup5. Any other grupadi value only resizes panel1. It reads
        /// dataGridView1 directly, so the grid must be filled first. Every row it scans needs
        /// non-null ino, resim, ad and fiyat cells, because ToString is called on each Value.
        /// Across the five groups, numbers 1 to 270 each get exactly one slot.
        /// </summary>
        private void urunlercek(string grupadi)
        {
            // Sizes the tile template so nine tiles fit across flowLayoutPanel2 and six down, with
            // 10 pixels per tile left for margins. For a 1000 by 540 panel, integer division gives
            // 111 - 10 = 101 wide and 90 - 10 = 80 high. Tiles already built keep the size they
            // were made with.
            panel1.Width = flowLayoutPanel2.Width / 9 - 10;
            panel1.Height = flowLayoutPanel2.Height / 6 - 10;
            // First group: numbers 1 to 40 in rows of eight, each row closed by one of 81 to 85,
            // followed by a last row of 86 to 94.
            if(grupadi=="grup1")
            {
              
                // An empty panel means this group has not been built yet, so the grid is read only
                // on the first call for the group.
                if(flowLayoutPanel2.Controls.Count==0)
                {
                    // Counter for the last row of this group. It is raised before use, so the
                    // first value handed out is 86.
                    int toplam = 85;
                    // Opens the shared connection only when it is closed, since calling Open on a
                    // connection that is already open throws.
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // Walks slots 1 to 50. With every number present in the grid, tiles come out
                    // in the order 1–8, 81, 9–16, 82, 17–24, 83, 25–32, 84, 33–40, 85, then 86–94.
                    // That is 54 tiles, which fills the nine by six grid the template was sized
                    // for.
                    for (int sayac = 1; sayac < 51; sayac++)
                    {
                        // Both values are reset on each pass. satirbul set to 1 means this slot
                        // also emits an extra tile for the number held in grupkontrol.
                        int satirbul = 0;
                        int grupkontrol = 0;
                        // Slot 9 emits 81 before its own tile 9, so 81 closes the first row after
                        // tiles 1 to 8. Slots 17, 25, 33 and 41 do the same with 82 to 85.
                        if(sayac==9)
                        {
                            satirbul = 1;
                            grupkontrol = 81;
                            
                        }
                        else if (sayac == 17)
                        {
                            satirbul = 1;
                            grupkontrol = 82;
                        }
                        else if (sayac == 25)
                        {
                            satirbul = 1;
                            grupkontrol = 83;
                        }
                        else if (sayac == 33)
                        {
                            satirbul = 1;
                            grupkontrol = 84;
                        }
                        else if (sayac == 41)
                        {
                            satirbul = 1;
                            grupkontrol = 85;
                        }
                        else if (sayac > 40)
                        {

                            // Reached only for slots 42 to 50, because slot 41 is caught by its
                            // own test first; these slots give 86 to 94. If this test came before
                            // the sayac == 41 test, slot 41 would take 86 and every later number
                            // would shift up by one.
                            satirbul = 1;
                            toplam = toplam + 1;
                            grupkontrol = toplam;
                        }
                        // The extra tile is added before the slot's own tile, which places it at
                        // the end of the row that the previous eight slots started.
                        if(satirbul==1)
                        {
                            // This scan has no break, so every grid row whose ino equals
                            // grupkontrol adds a tile. Duplicate ino rows give duplicate tiles,
                            // and a number with no row gives none.
                            for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                            {
                                // ino must hold an integer as text. Convert.ToInt32 throws on
                                // anything else, and the method then stops with the tiles added so
                                // far already in the panel.
                                if (grupkontrol == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                                {
                                    // Each tile copies its size from panel1, which was just
                                    // resized at the top of the method.
                                    Panel pn = new Panel();
                                    pn.Width = panel1.Width;
                                    pn.Height = panel1.Height;
                                    pn.BorderStyle = BorderStyle.FixedSingle;
                                    // Click and DoubleClick on the tile panel go to the same
                                    // handler.
                                    pn.Click += Pn_Click;
                                    pn.DoubleClick += Pn_Click;

                                    PictureBox pb = new PictureBox();
                                    pb.Width = pictureBox1.Width;
                                    pb.Height = pictureBox1.Height;
                                    pb.Location = pictureBox1.Location;
                                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                                    // A click on the picture is forwarded with pn as sender, so
                                    // Pn_Click receives the tile panel, whose Name holds ino, and
                                    // not the child that was hit.
                                    pb.Click += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };
                                    pb.DoubleClick += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };

                                    // The label copies size and position from label1, so every
                                    // tile has the template's layout.
                                    Label lbl = new Label();
                                    lbl.Width = label1.Width;
                                    lbl.Height = label1.Height;
                                    lbl.Location = label1.Location;
                                    lbl.BorderStyle = BorderStyle.FixedSingle;
                                    lbl.Click += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };
                                    lbl.DoubleClick += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };
                                    
                                    // Picture first, then label. Their locations come from the
                                    // templates and are measured from pn's top-left corner once
                                    // they are inside it.
                                    pn.Controls.Add(pb);
                                    pn.Controls.Add(lbl);
                                    // The file path is skipped when resim is exactly YOK, yok or
                                    // empty. Any other spelling, such as Yok, goes on to FromFile
                                    // and falls back through the catch.
                                    if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                    {
                                        try
                                        {
                                            // Loads the picture from the file path stored in the
                                            // grid row.
                                            pb.Image = System.Drawing.Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                        }
                                        catch
                                        {
                                            // Any failure while loading, such as a missing file or
                                            // a file that is not an image, shows the embedded
                                            // default picture, so one bad path does not stop the
                                            // build.
                                            pb.Image = Properties.Resources.gurcomfUME;
                                        }
                                    }
                                    else
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                    // In this group the label is the name, a space and the price
                                    // with no suffix. The other four groups append " TL".
                                    lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString();
                                    // The tile's Name carries the ino text; this is the only place
                                    // on the tile where the product number is kept.
                                    pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();
                                    // Each Add appends after the tiles already placed, so the
                                    // order of these calls is the order on screen.
                                    flowLayoutPanel2.Controls.Add(pn);


                                }

                            }
                        }
                        // Only slots 1 to 40 get a tile of their own. Slots 41 to 50 are in the
                        // loop only to emit 85 and 86 to 94.
                        if (sayac<41)
                        {
                            // Searches the grid for the row whose ino equals the slot number.
                            for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                            {
                                // The tile is created before the match test, so each row checked
                                // gets a fresh panel. Only the panel made for the matching row is
                                // added.
                                Panel pn = new Panel();
                                pn.Width = panel1.Width;
                                pn.Height = panel1.Height;
                                pn.BorderStyle = BorderStyle.FixedSingle;
                                pn.Click += Pn_Click;
                                pn.DoubleClick += Pn_Click;

                                PictureBox pb = new PictureBox();
                                pb.Width = pictureBox1.Width;
                                pb.Height = pictureBox1.Height;
                                pb.Location = pictureBox1.Location;
                                pb.SizeMode = PictureBoxSizeMode.Zoom;
                                pb.Click += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };
                                pb.DoubleClick += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };

                                Label lbl = new Label();
                                lbl.Width = label1.Width;
                                lbl.Height = label1.Height;
                                lbl.Location = label1.Location;
                                lbl.BorderStyle = BorderStyle.FixedSingle;
                                lbl.Click += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };
                                lbl.DoubleClick += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };
                                
                                pn.Controls.Add(pb);
                                pn.Controls.Add(lbl);
                                // The first row with this ino is used, because the scan ends at
                                // the break below.
                                if (sayac == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                                {
                                    if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                    {
                                        try
                                        {
                                            pb.Image = System.Drawing.Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                        }
                                        catch
                                        {
                                            pb.Image = Properties.Resources.gurcomfUME;
                                        }
                                    }
                                    else
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                    lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString();
                                    pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();
                                    flowLayoutPanel2.Controls.Add(pn);
                                    // Unlike the extra-tile scan above, this one stops at the
                                    // first match, so duplicate ino rows give a single tile here.
                                    break;
                                }

                            }
                        }
                    }
                    // Closes the connection whatever its state was on entry, so it is closed after
                    // a build.
                    if (baglanti.State == ConnectionState.Open)
                    {
                        // Reached only when a build ran, because the branch that skips the build
                        // never touches the connection.
                        baglanti.Close();
                    }
                    // flowLayoutPanel2 is the first group's own panel and the reference for the
                    // other panels' size and place. The other four panels are hidden so only one
                    // group shows.
                    flowLayoutPanel2.Visible = true;
                    flowLayoutPanelgrup2.Visible=false;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutPanelgrup5.Visible = false;
                }
                else
                {
                    // Already built: only visibility is switched, with no grid reads and no
                    // connection use.
                    flowLayoutPanel2.Visible = true;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutPanelgrup5.Visible = false;

                }
              
            }
            else if (grupadi=="grup2")
            {
                // Second group, built once just like the first.
                if (flowLayoutPanelgrup2.Controls.Count == 0)
                {
                    // Starts at 94 so the first raised value is 95, one past the first group's
                    // last number.
                    int toplam = 94;
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // Slots 41 to 90. With every number present, tiles come out as 41–48, 103,
                    // 49–56, 104, 57–64, 105, 65–72, 106, 73–80, 107, then 95–102, and 108 last.
                    // That is again 54 tiles in six rows of nine.
                    for (int sayac = 41; sayac < 91; sayac++)
                    {
                        int satirbul = 0;
                        int grupkontrol = 0;
                        // Slots 49, 57, 65, 73 and 81 close the first five rows with 103 to 107.
                        if (sayac == 49)
                        {
                            satirbul = 1;
                            grupkontrol = 103;
                        }
                        else if (sayac == 57)
                        {
                            satirbul = 1;
                            grupkontrol = 104;
                        }
                        else if (sayac == 65)
                        {
                            satirbul = 1;
                            grupkontrol = 105;
                        }
                        else if (sayac == 73)
                        {
                            satirbul = 1;
                            grupkontrol = 106;
                        }
                        else if (sayac == 81)
                        {
                            satirbul = 1;
                            grupkontrol = 107;
                        }
                        else if (sayac == 90)
                        {
                            // Slot 90 is tested before the sayac > 80 case, so it yields 108 and
                            // not the next counter value, 103. Because slot 90 comes last, 108
                            // closes the final row after 95 to 102.
                            satirbul = 1;
                            grupkontrol = 108;
                        }
                        else if (sayac > 80)
                        {

                            // Slots 82 to 89 hand out 95 to 102. Slots 81 and 90 are taken by
                            // their own tests above.
                            satirbul = 1;
                            toplam = toplam + 1;
                            grupkontrol = toplam;
                        }


                        // The extra tile comes first, as in the first group, so it closes the row
                        // before this slot's own tile.
                        if (satirbul == 1)
                        {
                            for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                            {
                                // No break here either: every row with this ino adds a tile.
                                if (grupkontrol == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                                {
                                    Panel pn = new Panel();
                                    pn.Width = panel1.Width;
                                    pn.Height = panel1.Height;
                                    pn.BorderStyle = BorderStyle.FixedSingle;
                                    pn.Click += Pn_Click;
                                    pn.DoubleClick += Pn_Click;

                                    PictureBox pb = new PictureBox();
                                    pb.Width = pictureBox1.Width;
                                    pb.Height = pictureBox1.Height;
                                    pb.Location = pictureBox1.Location;
                                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                                    pb.Click += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };
                                    pb.DoubleClick += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };

                                    Label lbl = new Label();
                                    lbl.Width = label1.Width;
                                    lbl.Height = label1.Height;
                                    lbl.Location = label1.Location;
                                    lbl.BorderStyle = BorderStyle.FixedSingle;
                                    lbl.Click += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };
                                    lbl.DoubleClick += (s, a) =>
                                    {
                                        Pn_Click(pn, EventArgs.Empty);
                                    };
                                   
                                    pn.Controls.Add(pb);
                                    pn.Controls.Add(lbl);
                                    if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                    {

                                        try
                                        {
                                            pb.Image = System.Drawing.Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                        }
                                        catch
                                        {
                                            pb.Image = Properties.Resources.gurcomfUME;
                                        }
                                    }
                                    else
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                    // From this group on, the label ends with " TL" after the
                                    // price.
                                    lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString() + " TL";
                                    pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();

                                    // These tiles go into flowLayoutPanelgrup2, not
                                    // flowLayoutPanel2.
                                    flowLayoutPanelgrup2.Controls.Add(pn);
                                }

                            }
                        }
                        // Own tiles only for 41 to 80. Slots 81 to 90 only emit extra tiles.
                        if (sayac < 81)
                        {
                            for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                            {
                                Panel pn = new Panel();
                                pn.Width = panel1.Width;
                                pn.Height = panel1.Height;
                                pn.BorderStyle = BorderStyle.FixedSingle;
                                pn.Click += Pn_Click;
                                pn.DoubleClick += Pn_Click;

                                PictureBox pb = new PictureBox();
                                pb.Width = pictureBox1.Width;
                                pb.Height = pictureBox1.Height;
                                pb.Location = pictureBox1.Location;
                                pb.SizeMode = PictureBoxSizeMode.Zoom;
                                pb.Click += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };
                                pb.DoubleClick += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };

                                Label lbl = new Label();
                                lbl.Width = label1.Width;
                                lbl.Height = label1.Height;
                                lbl.Location = label1.Location;
                                lbl.BorderStyle = BorderStyle.FixedSingle;
                                lbl.Click += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };
                                lbl.DoubleClick += (s, a) =>
                                {
                                    Pn_Click(pn, EventArgs.Empty);
                                };

                                pn.Controls.Add(pb);
                                pn.Controls.Add(lbl);
                                // If no row matches this slot, nothing is added. The later tiles
                                // then move up one place in the flow, which shifts where each row
                                // ends.
                                if (sayac == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                                {
                                    if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                    {
                                        try
                                        {
                                            // Loads the picture from the stored path. Failures
                                            // fall to the default picture just below.
                                            pb.Image = System.Drawing.Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                        }
                                        catch
                                        {
                                            pb.Image = Properties.Resources.gurcomfUME;
                                        }
                                    }
                                    else
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                    lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString() + " TL";
                                    pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();

                                    flowLayoutPanelgrup2.Controls.Add(pn);
                                    // Stops at the first matching row.
                                    break;
                                }

                            }
                        }
                    }
                    // The connection is closed after the build, regardless of its state on entry.
                    if (baglanti.State == ConnectionState.Open)
                    {
                        baglanti.Close();
                    }
                    // Gives this panel flowLayoutPanel2's size and position, so it sits exactly
                    // over the first group's panel and tiles sized for that panel fit nine across.
                    flowLayoutPanelgrup2.Width = flowLayoutPanel2.Width;
                    flowLayoutPanelgrup2.Height = flowLayoutPanel2.Height;
                    flowLayoutPanelgrup2.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    // Hides the first group's panel, which this one covers, along with the other
                    // three.
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = true;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutPanelgrup5.Visible = false;
                }
                else
                {
                    // The size and position copy runs on every show, so any change to
                    // flowLayoutPanel2's bounds since the build is picked up here.
                    flowLayoutPanelgrup2.Width = flowLayoutPanel2.Width;
                    flowLayoutPanelgrup2.Height = flowLayoutPanel2.Height;
                    flowLayoutPanelgrup2.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = true;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutPanelgrup5.Visible = false;

                }
            }
            else if (grupadi == "grup3")
            {
                // Third group: a plain run of numbers with no extra tiles and no counter.
                if (flowLayoutgrup3.Controls.Count == 0)
                {
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // Slots 109 to 162: 54 numbers, each getting one tile if a matching row
                    // exists. 109 follows 108, the second group's last number.
                    for (int sayac = 109; sayac < 163; sayac++)
                    {
                        // Here the tile is built once per slot, before the grid search, and is
                        // added only if some row matches.
                        Panel pn = new Panel();
                        pn.Width = panel1.Width;
                        pn.Height = panel1.Height;
                        pn.BorderStyle = BorderStyle.FixedSingle;
                        pn.Click += Pn_Click;
                        pn.DoubleClick += Pn_Click;

                        PictureBox pb = new PictureBox();
                        pb.Width = pictureBox1.Width;
                        pb.Height = pictureBox1.Height;
                        pb.Location = pictureBox1.Location;
                        pb.SizeMode = PictureBoxSizeMode.Zoom;
                        pb.Click += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        pb.DoubleClick += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };

                        Label lbl = new Label();
                        lbl.Width = label1.Width;
                        lbl.Height = label1.Height;
                        lbl.Location = label1.Location;
                        lbl.BorderStyle = BorderStyle.FixedSingle;
                        lbl.Click += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        lbl.DoubleClick += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        
                        pn.Controls.Add(pb);
                        pn.Controls.Add(lbl);
                        // Searches the grid for this slot's number.
                        for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                        {
                            // Same integer requirement on ino as in the first two groups.
                            if (sayac == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                            {
                                // Same YOK, yok or empty test; any other value is tried as a file
                                // path.
                                if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                {
                                    try
                                    {
                                        pb.Image = Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                    }
                                    catch
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                }
                                else
                                {
                                    pb.Image = Properties.Resources.gurcomfUME;
                                }
                                // Name, price and " TL".
                                lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString() + " TL";
                                pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();

                                // Tiles are added in slot order, so the flow shows 109 upward,
                                // left to right and top to bottom.
                                flowLayoutgrup3.Controls.Add(pn);
                                // First match only; later rows with the same ino are ignored.
                                break;
                            }

                        }
                       
                    }
                    // The connection is closed after the build.
                    if (baglanti.State == ConnectionState.Open)
                    {
                        baglanti.Close();
                    }
                    // Same overlay on flowLayoutPanel2's place and size as the second group.
                    flowLayoutgrup3.Width = flowLayoutPanel2.Width;
                    flowLayoutgrup3.Height = flowLayoutPanel2.Height;
                    flowLayoutgrup3.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutgrup3.Visible = true;
                    flowLayoutPanelgrup5.Visible = false;
                }
                else
                {
                    flowLayoutgrup3.Width = flowLayoutPanel2.Width;
                    flowLayoutgrup3.Height = flowLayoutPanel2.Height;
                    flowLayoutgrup3.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutgrup3.Visible = true;
                    flowLayoutPanelgrup5.Visible = false;
                }
            }
            else if (grupadi == "grup4")
            {
                // Fourth group, same pattern as the third.
                if (flowLayoutgrup4.Controls.Count == 0)
                {
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // Slots 163 to 216: again 54 numbers, continuing from 162.
                    for (int sayac = 163; sayac < 217; sayac++)
                    {
                        
                        Panel pn = new Panel();
                        pn.Width = panel1.Width;
                        pn.Height = panel1.Height;
                        pn.BorderStyle = BorderStyle.FixedSingle;
                        pn.Click += Pn_Click;
                        pn.DoubleClick += Pn_Click;

                        PictureBox pb = new PictureBox();
                        pb.Width = pictureBox1.Width;
                        pb.Height = pictureBox1.Height;
                        pb.Location = pictureBox1.Location;
                        pb.SizeMode = PictureBoxSizeMode.Zoom;
                        pb.Click += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        pb.DoubleClick += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };

                        Label lbl = new Label();
                        lbl.Width = label1.Width;
                        lbl.Height = label1.Height;
                        lbl.Location = label1.Location;
                        lbl.BorderStyle = BorderStyle.FixedSingle;
                        lbl.Click += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        lbl.DoubleClick += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        
                        pn.Controls.Add(pb);
                        pn.Controls.Add(lbl);
                        // Scans rows until the first one whose ino equals the slot number.
                        for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                        {
                            if (sayac == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                            {

                                // Only exactly YOK, yok or an empty string count as no picture.
                                if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                {
                                    try
                                    {
                                        pb.Image = System.Drawing.Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                    }
                                    catch
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                }
                                else
                                {
                                    pb.Image = Properties.Resources.gurcomfUME;
                                }
                                lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString() + " TL";
                                pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();

                                // Only matched tiles reach flowLayoutgrup4.
                                flowLayoutgrup4.Controls.Add(pn);
                                break;
                            }

                        }
                     
                    }
                    if (baglanti.State == ConnectionState.Open)
                    {
                        baglanti.Close();
                    }
                    // Overlays flowLayoutPanel2 and shows this panel, hiding the other four.
                    flowLayoutgrup4.Width = flowLayoutPanel2.Width;
                    flowLayoutgrup4.Height = flowLayoutPanel2.Height;
                    flowLayoutgrup4.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutgrup4.Visible = true;
                    flowLayoutPanelgrup5.Visible = false;
                }
                else
                {
                    // Already built: this branch re-aligns and switches visibility only.
                    flowLayoutgrup4.Width = flowLayoutPanel2.Width;
                    flowLayoutgrup4.Height = flowLayoutPanel2.Height;
                    flowLayoutgrup4.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutgrup4.Visible = true;
                    flowLayoutPanelgrup5.Visible = false;
                }
            }

            else if (grupadi == "grup5")
            {
                // Fifth group, same pattern as the third and fourth.
                if (flowLayoutPanelgrup5.Controls.Count == 0)
                {
                    if (baglanti.State == ConnectionState.Closed)
                    {
                        baglanti.Open();
                    }
                    // Slots 217 to 270: 54 numbers continuing from 216. No group shows numbers
                    // above 270.
                    for (int sayac = 217; sayac < 271; sayac++)
                    {
                        Panel pn = new Panel();
                        pn.Width = panel1.Width;
                        pn.Height = panel1.Height;
                        pn.BorderStyle = BorderStyle.FixedSingle;
                        pn.Click += Pn_Click;
                        pn.DoubleClick += Pn_Click;

                        PictureBox pb = new PictureBox();
                        pb.Width = pictureBox1.Width;
                        pb.Height = pictureBox1.Height;
                        pb.Location = pictureBox1.Location;
                        pb.SizeMode = PictureBoxSizeMode.Zoom;
                        pb.Click += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        pb.DoubleClick += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };

                        Label lbl = new Label();
                        lbl.Width = label1.Width;
                        lbl.Height = label1.Height;
                        lbl.Location = label1.Location;
                        lbl.BorderStyle = BorderStyle.FixedSingle;
                        lbl.Click += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                        lbl.DoubleClick += (s, a) =>
                        {
                            Pn_Click(pn, EventArgs.Empty);
                        };
                       
                        pn.Controls.Add(pb);
                        pn.Controls.Add(lbl);
                        // First match per slot, as in groups three and four.
                        for (int sonraki = 0; sonraki < dataGridView1.RowCount; sonraki++)
                        {
                            if (sayac == Convert.ToInt32(dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString()))
                            {

                                if (dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "YOK" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "yok" && dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString() != "")
                                {
                                    try
                                    {
                                        // A load failure falls back to the embedded default
                                        // picture.
                                        pb.Image = System.Drawing.Image.FromFile(dataGridView1.Rows[sonraki].Cells["resim"].Value.ToString());
                                    }
                                    catch
                                    {
                                        pb.Image = Properties.Resources.gurcomfUME;
                                    }
                                }
                                else
                                {
                                    pb.Image = Properties.Resources.gurcomfUME;
                                }
                                lbl.Text = dataGridView1.Rows[sonraki].Cells["ad"].Value.ToString() + " " + dataGridView1.Rows[sonraki].Cells["fiyat"].Value.ToString() + " TL";
                                pn.Name = dataGridView1.Rows[sonraki].Cells["ino"].Value.ToString();

                                // Matched tiles are added to flowLayoutPanelgrup5.
                                flowLayoutPanelgrup5.Controls.Add(pn);
                                break;
                            }

                        }
                        
                    }
                    // The connection is closed once the fifth group is built.
                    if (baglanti.State == ConnectionState.Open)
                    {
                        baglanti.Close();
                    }
                  
                    // Places the panel over flowLayoutPanel2 and makes it the only visible group.
                    flowLayoutPanelgrup5.Width = flowLayoutPanel2.Width;
                    flowLayoutPanelgrup5.Height = flowLayoutPanel2.Height;
                    flowLayoutPanelgrup5.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutPanelgrup5.Visible = true;
                }
                else
                {
                    // Already built: re-aligns and switches visibility only.
                    flowLayoutPanelgrup5.Width = flowLayoutPanel2.Width;
                    flowLayoutPanelgrup5.Height = flowLayoutPanel2.Height;
                    flowLayoutPanelgrup5.Location = new Point(flowLayoutPanel2.Location.X, flowLayoutPanel2.Location.Y);
                    flowLayoutPanel2.Visible = false;
                    flowLayoutPanelgrup2.Visible = false;
                    flowLayoutgrup3.Visible = false;
                    flowLayoutgrup4.Visible = false;
                    flowLayoutPanelgrup5.Visible = true;
                }
            }
        
        }
        
    }
}
