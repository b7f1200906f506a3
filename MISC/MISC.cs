/*
 * Shows a modal notice that closes itself after a countdown, computes and compares MD5 checksums
 * over settings read from DAT.A, and draws a custom progress bar that the notice uses as its
 * countdown display. Constructing frmMessageBox fills its two labels, starts a WinForms timer and
 * blocks in ShowDialog; each tick shortens the remaining time, updates the bar's text and fill
 * width, and closes the form near the end. BerechneHashNccad joins many DAT.A values into one
 * string in a fixed order and stores its MD5 bytes in DAT.A.EEPROMHashNccad. CompareHash then
 * checks those bytes against DAT.A.EEPROMHashKosy. SpecialProgressBar repaints whenever a property
 * changes and fills the span between StartValue and EndValue, read as percentages of its width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MISC
{
    /// <summary>
    /// Modal, always-on-top notice window. Its timer Interval is left at the WinForms default of
    /// 100 ms, so one tick equals one tenth of a second and the constructor's count is a number of
    /// ticks.
    /// </summary>
    public class frmMessageBox : Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnTimerStop;
        private System.Windows.Forms.Timer tmrMsgbx;
        private System.Windows.Forms.Label lblMsg2;
        private System.Windows.Forms.Label lblMsg1;
        /// <summary>
        /// Countdown display: its EndValue shrinks from 100 toward 0 as time runs out, and its Text
        /// shows the remaining seconds.
        /// </summary>
        private SpecialProgressBar specialProgressBar1;

        /// <summary>
        /// Container that owns tmrMsgbx, because the timer is created with it in
        /// InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Total countdown length in ticks. It is kept as a double so the ratio and the division by
        /// 10 in the tick handler need no casts.
        /// </summary>
        double StehZeit = 10.0;
        /// <summary>
        /// Ticks still left. The tick handler decrements it, and the form closes once it reaches 5
        /// or less.
        /// </summary>
        double RestStehZeit = 10.0;
        /// <summary>
        /// Number of ticks that have elapsed, incremented once per tick.
        /// </summary>
        int AbgelaufeneZeit = 0;

        /// <summary>
        /// Creating the form also shows it. ShowDialog blocks inside this constructor, so the
        /// caller gets the object back only after the dialog has closed through OK or the
        /// countdown.
        /// </summary>
        public frmMessageBox(string msg1, string msg2, int zehntelsekunden)
        {
            InitializeComponent();

            lblMsg1.Text = msg1;
            lblMsg2.Text = msg2;

            // Both counters start at the given tick count. For example, 50 means five seconds at
            // 100 ms per tick.
            StehZeit = RestStehZeit = zehntelsekunden;

            specialProgressBar1.Style = SpecialProgressBar.SpecialProgressBarStyle.Round;
            // Gives one separator per whole second minus one, so the segments mark seconds. For
            // example, 50 ticks gives 50/10 - 1 = 4 separators and 5 segments. Counts below 20
            // give 0, or a value that truncates to 0, and then OnPaint draws no separators.
            specialProgressBar1.Separators = (int)(StehZeit / 10.0 - 1.0);
            // Starts the bar full. This replaces the designer value of 50 set in
            // InitializeComponent.
            specialProgressBar1.EndValue = 100;
            specialProgressBar1.Visible = true;

            btnTimerStop.Visible = true;

            // The timer must be running before ShowDialog, because ShowDialog does not return
            // until the form closes. Ticks are delivered by the dialog's message loop.
            tmrMsgbx.Start();

            ShowDialog();
            // Reached after the dialog closes by either path. Stopping here keeps further ticks
            // from reaching a closed form.
            tmrMsgbx.Stop();
        }

        /// <summary>
        /// Disposes the designer container, and with it the timer, only when called from Dispose()
        /// and not from a finalizer. The base class then releases the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Designer layout. ControlBox is false, so the window has no close button; only btnOK or
        /// the countdown can close it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageBox));
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnTimerStop = new System.Windows.Forms.Button();
            this.tmrMsgbx = new System.Windows.Forms.Timer(this.components);
            this.specialProgressBar1 = new MISC.SpecialProgressBar();
            this.SuspendLayout();
            // 
            // lblMsg1
            // 
           
                this.lblMsg1.BackColor = System.Drawing.Color.White;
                this.lblMsg1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblMsg1.Location = new System.Drawing.Point(10, 9);
                this.lblMsg1.Name = "lblMsg1";
                this.lblMsg1.Size = new System.Drawing.Size(381, 42);
                this.lblMsg1.TabIndex = 1;
                this.lblMsg1.Text = "lblMsg1";
                this.lblMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMsg2
            // 
                this.lblMsg2.BackColor = System.Drawing.Color.White;
                this.lblMsg2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.lblMsg2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblMsg2.Location = new System.Drawing.Point(10, 54);
                this.lblMsg2.Name = "lblMsg2";
                this.lblMsg2.Size = new System.Drawing.Size(381, 224);
                this.lblMsg2.TabIndex = 0;
                this.lblMsg2.Text = "lblMsg2";
                this.lblMsg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
                this.btnOK.Location = new System.Drawing.Point(25, 313);
                this.btnOK.Name = "btnOK";
                this.btnOK.Size = new System.Drawing.Size(165, 55);
                this.btnOK.TabIndex = 3;
                this.btnOK.Text = "OK";
                this.btnOK.UseVisualStyleBackColor = true;
                this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnTimerStop
            // 
                this.btnTimerStop.Location = new System.Drawing.Point(277, 322);
                this.btnTimerStop.Name = "btnTimerStop";
                this.btnTimerStop.Size = new System.Drawing.Size(114, 36);
                this.btnTimerStop.TabIndex = 4;
                this.btnTimerStop.Text = "Meldung sichtbar halten";
                this.btnTimerStop.UseVisualStyleBackColor = true;
                this.btnTimerStop.Click += new System.EventHandler(this.btnTimerStop_Click);
            // 
            // tmrMsgbx
            // 
                this.tmrMsgbx.Tick += new System.EventHandler(this.tmrMsgbx_Tick);
            // 
            // specialProgressBar1
            // 
                this.specialProgressBar1.DarkBackColor = System.Drawing.Color.Silver;
                this.specialProgressBar1.DarkFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
                this.specialProgressBar1.EndValue = 50;
                this.specialProgressBar1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.specialProgressBar1.ForeColor = System.Drawing.Color.Black;
                this.specialProgressBar1.LightFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                this.specialProgressBar1.Location = new System.Drawing.Point(10, 281);
                this.specialProgressBar1.Name = "specialProgressBar1";
                this.specialProgressBar1.Separators = 5;
                this.specialProgressBar1.Size = new System.Drawing.Size(381, 22);
                this.specialProgressBar1.TabIndex = 5;
                this.specialProgressBar1.Text = "- - - - -";
            // 
            // frmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 374);
            this.ControlBox = false;
            this.Controls.Add(this.lblMsg1);
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.specialProgressBar1);
            this.Controls.Add(this.btnTimerStop);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HINWEIS";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Stops the countdown and leaves the bar and text where they are. After this the notice
        /// stays open until OK is pressed, because nothing restarts the timer.
        /// </summary>
        private void btnTimerStop_Click(object sender, EventArgs e)
        {
            tmrMsgbx.Stop();
        }

        /// <summary>
        /// Runs every 100 ms while the dialog is open. It advances the counters, refreshes the bar
        /// and closes the form near the end.
        /// </summary>
        private void tmrMsgbx_Tick(object sender, EventArgs e)
        {
            int anzahlZehntelsekunden = 0;

            RestStehZeit--;
            AbgelaufeneZeit++;

            // Whole seconds to show: the remaining tenths are truncated to seconds and then 1 is
            // added. For example, 49 gives 4 + 1 = 5, 40 gives 5, and 39 gives 4.
            anzahlZehntelsekunden = ((int)((RestStehZeit / 10.0)))+1;
            // Text comes from the language table under key "308", with the second count passed as
            // its variable part.
            specialProgressBar1.Text = Sprache_nccad.TexteNccad.GetHMITextVar1("308", anzahlZehntelsekunden.ToString());
            // Bar length as a truncated percentage of the time left. For example, 25 of 50 gives
            // 50, and 49 of 50 gives 98.
            specialProgressBar1.EndValue = (int)(RestStehZeit / StehZeit * 100.0);

            // Closes once five or fewer ticks remain, so a 50-tick notice closes after 45 ticks,
            // about half a second early. Counts of 6 or less close on the first tick.
            if (RestStehZeit <= 5.0)
                Close();
        }

        /// <summary>
        /// Closes at any time, including after btnTimerStop has frozen the countdown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// Static MD5 helpers. The two hash methods encode text with Encoding.Default, so a match needs
    /// both sides to encode the same characters into the same bytes.
    /// </summary>
    public class Pruefsumme
    {
        public static string getMd5HashAsString(string input)
        {
            // Create a new instance of the MD5 object.
            System.Security.Cryptography.MD5 md5Hasher = System.Security.Cryptography.MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, so byte 10 becomes "0a" and the 16
                // MD5 bytes give 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }


        /// <summary>
        /// Same hashing as getMd5HashAsString but returns the 16 raw bytes. BerechneHashNccad
        /// stores these bytes, and CompareHash compares them.
        /// </summary>
        public static byte[] getMd5HashAsByteArray(string input)
        {
            System.Security.Cryptography.MD5 md5Hasher = System.Security.Cryptography.MD5.Create();
            byte[] data = md5Hasher.ComputeHash(System.Text.Encoding.Default.GetBytes(input));
            return data;
        }


        /// <summary>
        /// Hashes the input and compares it with the given hex text, ignoring case, so an uppercase
        /// hash string still matches. A null hash compares unequal and returns false.
        /// </summary>
        public static bool verifyMd5Hash(string input, string hash)
        {
            string hashOfInput = getMd5HashAsString(input);

            // Create a StringComparer an comare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            if (0 == comparer.Compare(hashOfInput, hash))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only if the first 16 bytes of both stored hashes are equal. A null or shorter array
        /// throws inside the try, which shows a message box and returns false.
        /// </summary>
        public static bool CompareHash()
        {
            Boolean ein = true;

            try
            {
                // 16 is the length of an MD5 result. Only these bytes are compared, and the loop
                // stops at the first difference.
                for (int i = 0; i < 16; i++)
                {
                    if (DAT.A.EEPROMHashNccad[i] != DAT.A.EEPROMHashKosy[i])
                    {
                        ein = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ein = false;
                MessageBox.Show(ex.Message, "Fehler in CompareHash");
            }

            return ein;
        }


        /// <summary>
        /// Builds one string by appending the decimal text of each setting in a fixed order with no
        /// separators, then stores its MD5 bytes in DAT.A.EEPROMHashNccad. Any change to the order,
        /// the formatting or the set of values changes the hash and makes CompareHash return false
        /// against the other stored hash. ErrorCode is 0 on success and -1 on any exception.
        /// </summary>
        public static void BerechneHashNccad(ref int ErrorCode)
        {
            // Set before any work, so every exit through the catch leaves -1.
            ErrorCode = -1;
            string Hashstr = "";
            int nummer = 0;

            try
            {
                for (int i = 0; i < DAT.A.InitAdresse.Length; i++)
                    Hashstr += DAT.A.InitAdresse[i].ToString();

                // The loop uses <=, so it reads AnzahlWerteInTabelle + 1 entries from each array.
                // Shorter arrays throw and end in the catch.
                for (int n = 0; n <= DAT.A.AnzahlWerteInTabelle; n++)
                {
                    Hashstr += DAT.A.TimerWerte[n].ToString();
                    Hashstr += DAT.A.AnzahlSchritte[n].ToString();
                }

                Hashstr += DAT.A.OverridePwmProzent.ToString();

                // Flags are added as "1" or "0" rather than through bool.ToString, which would
                // give "True" or "False".
                if (DAT.A.OverridePwmAktiviert)
                    Hashstr += "1";
                else
                    Hashstr += "0";

                if (DAT.A.OverrideAktiviert)
                    Hashstr += "1";
                else
                    Hashstr += "0";

                // Converts to axis units and rounds to the nearest whole number by adding 0.5
                // before truncating. For example, 1000 / 400 = 2.5, plus 0.5 gives 3.
                nummer = (int)(((double)DAT.A.PosMaxX / DAT.A.AchsFaktorX) + 0.5); 
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxY / DAT.A.AchsFaktorY) + 0.5); 
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxZ / DAT.A.AchsFaktorZ) + 0.5); 
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxU / DAT.A.AchsFaktorU) + 0.5); 
                Hashstr += nummer.ToString();

                // Only truncated: no division and no +0.5 rounding, unlike the other axes.
                nummer = (int)((double)DAT.A.PosMaxC);  //factor not applied yet
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxA / DAT.A.AchsFaktorA) + 0.5); 
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxB / DAT.A.AchsFaktorB) + 0.5); 
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxW / DAT.A.AchsFaktorW) + 0.5); 
                Hashstr += nummer.ToString();

                nummer = (int)(((double)DAT.A.PosMaxV / DAT.A.AchsFaktorV) + 0.5); 
                Hashstr += nummer.ToString();

                Hashstr += DAT.A.EndSwitchDir.ToString(); // int 0-3

                // Caps each value at 65535. For example, 70000 hashes as "65535", so values above
                // the cap all give the same text.
                nummer = Math.Min(65535, DAT.A.MaxLoesewegX);
                Hashstr += nummer.ToString();

                nummer = Math.Min(65535, DAT.A.MaxLoesewegY);
                Hashstr += nummer.ToString();

                nummer = Math.Min(65535, DAT.A.MaxLoesewegZ);
                Hashstr += nummer.ToString();

                nummer = Math.Min(65535, DAT.A.MaxLoesewegU);
                Hashstr += nummer.ToString();

                nummer = Math.Min(65535, DAT.A.MaxLoesewegC);
                Hashstr += nummer.ToString();
                
                nummer = Math.Min(65535, DAT.A.MaxLoesewegA);
                Hashstr += nummer.ToString();
                 
                nummer = Math.Min(65535, DAT.A.MaxLoesewegB);
                Hashstr += nummer.ToString();

                nummer = Math.Min(65535, DAT.A.MaxLoesewegW);
                Hashstr += nummer.ToString();

                nummer = Math.Min(65535, DAT.A.MaxLoesewegV);
                Hashstr += nummer.ToString();

                // Each per-axis group here and below follows the order X, Y, Z, U, C, A, B, W, V.
                Hashstr += DAT.A.EndschalterTypX.ToString(); // 0 = NO, 1 = NC, 2 = {No found}

                Hashstr += DAT.A.EndschalterTypY.ToString();

                Hashstr += DAT.A.EndschalterTypZ.ToString();

                Hashstr += DAT.A.EndschalterTypU.ToString();

                Hashstr += DAT.A.EndschalterTypC.ToString();

                Hashstr += DAT.A.EndschalterTypA.ToString();

                Hashstr += DAT.A.EndschalterTypB.ToString();

                Hashstr += DAT.A.EndschalterTypW.ToString();

                Hashstr += DAT.A.EndschalterTypV.ToString();

                Hashstr += DAT.A.SicherheitsabstandX.ToString(); // 0, 1, 3 ... (verboten: 2)

                Hashstr += DAT.A.SicherheitsabstandY.ToString();

                Hashstr += DAT.A.SicherheitsabstandZ.ToString();

                Hashstr += DAT.A.SicherheitsabstandU.ToString();

                Hashstr += DAT.A.SicherheitsabstandC.ToString();

                Hashstr += DAT.A.SicherheitsabstandA.ToString();

                Hashstr += DAT.A.SicherheitsabstandB.ToString();

                Hashstr += DAT.A.SicherheitsabstandW.ToString();

                Hashstr += DAT.A.SicherheitsabstandV.ToString();

                // Raises each value to at least 1, so 0 and negative values hash as "1".
                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeX);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeY);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeZ);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeU);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeC);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeA);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeB);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeW);
                Hashstr += nummer.ToString();

                nummer = Math.Max(1, DAT.A.MinimaleImpulslaengeV);
                Hashstr += nummer.ToString();

                Hashstr += DAT.A.ParallelXYZ.ToString();

                Hashstr += DAT.A.ParallelAddX.ToString();

                Hashstr += DAT.A.ParallelAddY.ToString();

                Hashstr += DAT.A.ParallelAddZ.ToString();

                // In this group C comes after B (X, Y, Z, U, A, B, C, W, V), unlike the groups
                // above. The order must stay as it is for hashes to keep matching.
                Hashstr += DAT.A.VRefBetriebValueX.ToString();

                Hashstr += DAT.A.VRefBetriebValueY.ToString();

                Hashstr += DAT.A.VRefBetriebValueZ.ToString();

                Hashstr += DAT.A.VRefBetriebValueU.ToString();

                Hashstr += DAT.A.VRefBetriebValueA.ToString();

                Hashstr += DAT.A.VRefBetriebValueB.ToString();

                Hashstr += DAT.A.VRefBetriebValueC.ToString();

                Hashstr += DAT.A.VRefBetriebValueW.ToString();

                Hashstr += DAT.A.VRefBetriebValueV.ToString();

                // Written only when every value above was read without an exception, so a failed
                // run leaves the previous hash in place.
                DAT.A.EEPROMHashNccad = getMd5HashAsByteArray(Hashstr);

                ErrorCode = 0;
                return;
            }
            catch (Exception ex)
            {
                // Reports the exception text and returns -1. DAT.A.EEPROMHashNccad is not changed.
                MessageBox.Show(ex.Message, "FEHLER beim Berechnen KOSY-Hash-Wert");
                ErrorCode = -1;
                return;
            }
        }
    }

    /// <summary>
    /// A modern UI style progress bar.
    /// </summary>
    public class SpecialProgressBar : Control
    {
        /// <summary>
        /// Default outline shape; GetPath turns the style into the path that is filled, clipped and
        /// outlined.
        /// </summary>
        private SpecialProgressBarStyle style = SpecialProgressBarStyle.Square;
        private Color borderColor = Color.Gray;
        private Color lightFillColor = Color.LightGreen;
        private Color darkFillColor = Color.DarkGreen;
        private Color lightBackColor = Color.LightGray;
        private Color darkBackColor = Color.DarkGray;
        /// <summary>
        /// Number of divider lines drawn inside the bar; zero or negative draws none.
        /// </summary>
        private int separators = 10;
        private int startValue = 0;
        /// <summary>
        /// StartValue and EndValue are percentages of the inner width. The filled span runs from
        /// StartValue% to EndValue%, and the drawn number is their absolute difference.
        /// </summary>
        private int endValue = 0;

        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        /// <value>The style.</value>
        [DefaultValue(typeof(SpecialProgressBarStyle), "Square")]
        public SpecialProgressBarStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                // Each setter in this class follows the same pattern: only a real change stores
                // the value, repaints and raises the matching event. Here that event is the
                // StyleChanged event inherited from Control.
                if (Style != value)
                {
                    style = value;
                    Invalidate();
                    OnStyleChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        [DefaultValue(typeof(Color), "Gray")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                // The border color is used for the outline and for the two marker lines at the
                // ends of the fill.
                if (borderColor != value)
                {
                    borderColor = value;
                    Invalidate();
                    OnBorderColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the light fill.
        /// </summary>
        /// <value>The color of the light fill.</value>
        [DefaultValue(typeof(Color), "LightGreen")]
        public Color LightFillColor
        {
            get
            {
                return lightFillColor;
            }
            set
            {
                if (lightFillColor != value)
                {
                    lightFillColor = value;
                    Invalidate();
                    OnLightFillColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the dark fill.
        /// </summary>
        /// <value>The color of the dark fill.</value>
        [DefaultValue(typeof(Color), "DarkGreen")]
        public Color DarkFillColor
        {
            get
            {
                return darkFillColor;
            }
            set
            {
                if (darkFillColor != value)
                {
                    darkFillColor = value;
                    Invalidate();
                    OnDarkFillColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the light background.
        /// </summary>
        /// <value>The color of the light background.</value>
        [DefaultValue(typeof(Color), "LightGray")]
        public Color LightBackColor
        {
            get
            {
                return lightBackColor;
            }
            set
            {
                if (lightBackColor != value)
                {
                    lightBackColor = value;
                    Invalidate();
                    OnLightBackColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the dark background.
        /// </summary>
        /// <value>The color of the dark background.</value>
        [DefaultValue(typeof(Color), "DarkGray")]
        public Color DarkBackColor
        {
            get
            {
                return darkBackColor;
            }
            set
            {
                if (darkBackColor != value)
                {
                    darkBackColor = value;
                    Invalidate();
                    OnDarkBackColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the separators.
        /// </summary>
        /// <value>The separators.</value>
        [DefaultValue(10)]
        public int Separators
        {
            get
            {
                return separators;
            }
            set
            {
                // Any integer is accepted without a check; OnPaint draws separators only when the
                // value is positive.
                if (Separators != value)
                {
                    separators = value;
                    Invalidate();
                    OnSeparatorsChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the start value.
        /// </summary>
        /// <value>The start value.</value>
        [DefaultValue(0)]
        public int StartValue
        {
            get
            {
                return startValue;
            }
            set
            {
                if (StartValue != value)
                {
                    startValue = value;
                    Invalidate();
                    OnStartValueChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Gets or sets the end value.
        /// </summary>
        /// <value>The end value.</value>
        [DefaultValue(0)]
        public int EndValue
        {
            get
            {
                return endValue;
            }
            set
            {
                // Values are not limited to 0..100. The tick handler in frmMessageBox writes
                // 0..100 here.
                if (EndValue != value)
                {
                    endValue = value;
                    Invalidate();
                    OnEndValueChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialProgressBar"/> class.
        /// </summary>
        public SpecialProgressBar()
        {
            // DoubleBuffered avoids flicker, because OnPaint draws many layers on each repaint.
            // The text template "{0} %" is filled with the percentage when painting.
            Size = new Size(320, 32);
            DoubleBuffered = true;
            Text = "{0} %";
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialProgressBar"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public SpecialProgressBar(string text)
            : base(text)
        {
            Size = new Size(320, 32);
            DoubleBuffered = true;
            Text = "{0} %";
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialProgressBar"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="text">The text.</param>
        public SpecialProgressBar(Control parent, string text)
            : base(parent, text)
        {
            Size = new Size(320, 32);
            DoubleBuffered = true;
            Text = "{0} %";
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialProgressBar"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="left">The left.</param>
        /// <param name="top">The top.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public SpecialProgressBar(string text, int left, int top, int width, int height)
            : base(text, left, top, width, height)
        {
            // Size is not set here, because the base constructor already applies the given width
            // and height.
            DoubleBuffered = true;
            Text = "{0} %";
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialProgressBar"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="text">The text.</param>
        /// <param name="left">The left.</param>
        /// <param name="top">The top.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public SpecialProgressBar(Control parent, string text, int left, int top, int width, int height)
            :
            base(parent, text, left, top, width, height)
        {
            DoubleBuffered = true;
            Text = "{0} %";
        }

        #region Events
        /// <summary>
        /// Occurs when [border color changed].
        /// </summary>
        public event EventHandler BorderColorChanged;
        /// <summary>
        /// Occurs when [light fill color changed].
        /// </summary>
        public event EventHandler LightFillColorChanged;
        /// <summary>
        /// Occurs when [dark fill color changed].
        /// </summary>
        public event EventHandler DarkFillColorChanged;
        /// <summary>
        /// Occurs when [light back color changed].
        /// </summary>
        public event EventHandler LightBackColorChanged;
        /// <summary>
        /// Occurs when [dark back color changed].
        /// </summary>
        public event EventHandler DarkBackColorChanged;
        /// <summary>
        /// Occurs when [separators changed].
        /// </summary>
        public event EventHandler SeparatorsChanged;
        /// <summary>
        /// Occurs when [start value changed].
        /// </summary>
        public event EventHandler StartValueChanged;
        /// <summary>
        /// Occurs when [end value changed].
        /// </summary>
        public event EventHandler EndValueChanged;
        /// <summary>
        /// Raises the BorderColorChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnBorderColorChanged(EventArgs e)
        {
            // Raises the event only when there are subscribers; the other On…Changed methods
            // follow the same check.
            if (BorderColorChanged != null)
            {
                BorderColorChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the LightFillColorChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnLightFillColorChanged(EventArgs e)
        {
            if (LightFillColorChanged != null)
            {
                LightFillColorChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the DarkFillColorChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnDarkFillColorChanged(EventArgs e)
        {
            if (DarkFillColorChanged != null)
            {
                DarkFillColorChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the LightBackColorChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnLightBackColorChanged(EventArgs e)
        {
            if (LightBackColorChanged != null)
            {
                LightBackColorChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the DarkBackColorChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnDarkBackColorChanged(EventArgs e)
        {
            if (DarkBackColorChanged != null)
            {
                DarkBackColorChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the SeparatorsChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnSeparatorsChanged(EventArgs e)
        {
            if (SeparatorsChanged != null)
            {
                SeparatorsChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the StartValueChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnStartValueChanged(EventArgs e)
        {
            if (StartValueChanged != null)
            {
                StartValueChanged(this, e);
            }
        }
        /// <summary>
        /// Raises the EndValueChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnEndValueChanged(EventArgs e)
        {
            if (EndValueChanged != null)
            {
                EndValueChanged(this, e);
            }
        }
        #endregion
        #region Control Overrides
        /// <summary>
        /// Raises the <see cref="E:SizeChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps Width at least equal to Height, so the two end arcs of the Round style, each
            // Height wide, fit. Setting Width fires this handler once more, and then the condition
            // is false.
            if (Height > Width) Width = Height;
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Raises the <see cref="E:TextChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // The text is drawn in OnPaint, so a new text needs a repaint.
            Invalidate();
            base.OnTextChanged(e);
        }
        /// <summary>
        /// Raises the <see cref="E:Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing area inset by one pixel on each side, so the outline stays visible. For
            // example, 381x22 gives (1, 1, 379, 20).
            var rect = new Rectangle(1, 1, Width - 2, Height - 2);
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            var path = GetPath(rect);
            // Background: a vertical gradient from LightBackColor at the top to DarkBackColor at
            // the bottom, filled inside the shape.
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, LightBackColor, DarkBackColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                g.FillPath(brush, path);
            // Nothing is filled when the span is empty.
            if (EndValue - StartValue != 0)
            {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, LightFillColor, DarkFillColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    // Fill span in pixels. For example, Start 0 and End 50 on a width of 379 gives
                    // a rectangle 189.5 wide. Clipping to it and then filling the whole path keeps
                    // the rounded or pointed ends of the shape.
                    var fillRect = new RectangleF(rect.X + rect.Width * (float)StartValue / 100, rect.Y, rect.Width * (float)(EndValue - StartValue) / 100, rect.Height);
                    g.SetClip(fillRect);
                    g.FillPath(brush, path);
                    g.ResetClip();
                }
            }
            using (var pen = new Pen(BorderColor, 1))
            {
                if (EndValue - StartValue != 0)
                {
                    // x positions of the start and end marker lines. The -0.5 puts each 1-pixel
                    // line on pixel centres, and the clip keeps the lines inside the shape.
                    var xs = rect.X + rect.Width * (float)StartValue / 100 - 0.5f;
                    var xe = rect.X + rect.Width * (float)EndValue / 100 - 0.5f;
                    g.SetClip(path);
                    g.DrawLine(pen, xs, rect.Y - 0.5f, xs, rect.Y + rect.Height - 0.5f);
                    g.DrawLine(pen, xe, rect.Y - 0.5f, xe, rect.Y + rect.Height - 0.5f);
                    g.ResetClip();
                }
                // Shifts the path half a pixel so the 1-pixel outline is crisp. The shift changes
                // the path itself, so the clips below use the shifted shape.
                var m = new System.Drawing.Drawing2D.Matrix();
                m.Translate(-0.5f, -0.5f);
                path.Transform(m);
                g.DrawPath(pen, path);
            }
            if (Separators > 0)
            {
                using (var pen1 = new Pen(Color.FromArgb(48, Color.Black), 1))
                using (var pen2 = new Pen(Color.FromArgb(48, Color.White), 1))
                {
                    // Splits the width into Separators + 1 equal parts. For example, a width of
                    // 379 with 4 separators gives 75.8, and the loop stops before the right edge,
                    // so exactly 4 lines are drawn.
                    var distance = (float)rect.Width / (float)(Separators + 1);
                    g.SetClip(path);
                    for (var x = rect.X + distance - 0.5f; x < rect.X + rect.Width - 0.5f; x += distance)
                    {
                        // Each separator is a translucent dark line with a translucent light line
                        // one pixel to its right, which gives an engraved look.
                        g.DrawLine(pen1, x - 0.5f, rect.Y - 0.5f, x - 0.5f, rect.Y + rect.Height - 0.5f);
                        g.DrawLine(pen2, x + 0.5f, rect.Y - 0.5f, x + 0.5f, rect.Y + rect.Height - 0.5f);
                    }
                    g.ResetClip();
                }
            }
            // Translucent white over the top half of the shape gives a glossy highlight.
            using (var brush = new SolidBrush(Color.FromArgb(48, Color.White)))
            {
                g.SetClip(path);
                g.FillRectangle(brush, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height / 2f));
                g.ResetClip();
            }
            // Replaces "{0}" with the absolute span, so "{0} %" with Start 0 and End 75 becomes
            // "75 %". Text without "{0}" is drawn as it is.
            var txt = Text.Contains("{0}") ? Text.Replace("{0}", (Math.Abs(EndValue - StartValue)).ToString()) : Text;
            if (txt.Length > 0)
            {
                var size = g.MeasureString(txt, Font);
                // Centres the measured text inside the drawing area.
                var textRect = new RectangleF(rect.X + rect.Width / 2f - size.Width / 2, rect.Y + rect.Height / 2f - size.Height / 2, size.Width, size.Height);
                g.DrawString(txt, Font, new SolidBrush(ForeColor), textRect);
            }
            // Calling the base after the custom drawing still raises the Paint event for any
            // subscribers.
            base.OnPaint(e);
        }
        #endregion
        #region Helper Methods
        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <param name="rect">The rect.</param>
        /// <returns></returns>
        private System.Drawing.Drawing2D.GraphicsPath GetPath(RectangleF rect)
        {
            // Builds the outline for the current Style from rect. The result is used for the
            // fills, the clips and the border.
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            switch (Style)
            {
                case SpecialProgressBarStyle.Square:
                    path.AddRectangle(rect);
                    break;
                case SpecialProgressBarStyle.Round:
                    // Left cap: a half circle of diameter Height, swept 180 degrees from the
                    // bottom through the left side to the top. The right cap below sweeps from the
                    // top through the right side to the bottom, and CloseFigure joins the straight
                    // edges.
                    path.AddArc(new RectangleF(rect.X, rect.Y, rect.Height, rect.Height), 90, 180);
                    path.AddArc(new RectangleF(rect.X + rect.Width - rect.Height, rect.Y, rect.Height, rect.Height), 270, 180);
                    path.CloseFigure();
                    break;
                case SpecialProgressBarStyle.Peaked:
                    // Hexagon: both ends come to a point at mid-height, with the top and bottom
                    // edges inset by half the height.
                    var pts = new[]
                    {
                        new PointF(rect.X, rect.Y + rect.Height/2),
                        new PointF(rect.X + rect.Height/2, rect.Y),
                        new PointF(rect.X + rect.Width-rect.Height/2, rect.Y),
                        new PointF(rect.X + rect.Width, rect.Y + rect.Height/2),
                        new PointF(rect.X + rect.Width-rect.Height/2, rect.Y + rect.Height),
                        new PointF(rect.X + rect.Height/2, rect.Y + rect.Height),
                    };
                    path.AddLines(pts);
                    path.CloseFigure();
                    break;
                case SpecialProgressBarStyle.Slang:
                    // Parallelogram: the bottom edge is shifted right by half the height relative
                    // to the top edge, so both ends slant.
                    var pts2 = new[]
                    {
                        new PointF(rect.X, rect.Y),
                        new PointF(rect.X + rect.Width-rect.Height/2, rect.Y),
                        new PointF(rect.X + rect.Width, rect.Y + rect.Height),
                        new PointF(rect.X + rect.Height/2, rect.Y + rect.Height),
                    };
                    path.AddLines(pts2);
                    path.CloseFigure();
                    break;
            }
            return path;
        }
        #endregion

        /// <summary>
        /// Style of the progress bar
        /// </summary>
        public enum SpecialProgressBarStyle
        {
            /// <summary>
            /// Square style
            /// </summary>
            Square,
            /// <summary>
            /// Round style
            /// </summary>
            Round,
            /// <summary>
            /// Peaked style
            /// </summary>
            Peaked,
            /// <summary>
            /// Slang style
            /// </summary>
            Slang
        }
    }
}
