/*
 * Runs a spelling game: the player loads a lesson file of items, hears each word played from an
 * audio folder, types it on an on-screen keyboard picture and presses Check to have it graded. A
 * press on the keyboard picture is turned into a letter by its pixel position, written into one of
 * twenty letter labels, and the word panel slides left so the next slot sits under a fixed red
 * marker. pbCheck_MouseDown moves the lesson along through bRunning and bCheck, alternating
 * between grading a word and loading the next, until the item list runs out or the player stops.
 * doEnd then scores the lesson, and timer2 plays a staged results animation until Done is pressed.
 */
namespace quasaRen {
	public class Form1 : System.Windows.Forms.Form {
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pbDisk;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.PictureBox pbExit;
		private System.Windows.Forms.ImageList ilIcons;
		private System.Windows.Forms.PictureBox pbKeyboard;
		private System.Windows.Forms.PictureBox pbRedBar;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Panel pnlWord;
		private System.Windows.Forms.Label lblHelper;
		private System.Windows.Forms.PictureBox pbLine;
		private System.Windows.Forms.PictureBox pbPlay;
		private System.Windows.Forms.PictureBox pbHeader;
		private System.Windows.Forms.PictureBox pbCheck;
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lbl13;
		private System.Windows.Forms.Label lbl14;
		private System.Windows.Forms.Label lbl15;
		private System.Windows.Forms.Label lbl16;
		private System.Windows.Forms.Label lbl17;
		private System.Windows.Forms.Label lbl18;
		private System.Windows.Forms.Label lbl19;
		private System.Windows.Forms.Label lbl20;
		private System.Windows.Forms.PictureBox pbLeft;
		private System.Windows.Forms.PictureBox pbTop;
		private System.Windows.Forms.PictureBox pbRight;
		private System.Windows.Forms.PictureBox pbBottom;
		private System.Windows.Forms.PictureBox pbSplash;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel pnlStats;
		private System.Windows.Forms.PictureBox pbIncorrect;
		private System.Windows.Forms.PictureBox pbCorrect;
		private System.Windows.Forms.Label lblCorrect;
		private System.Windows.Forms.PictureBox pbTheBar;
		private System.Windows.Forms.PictureBox pbDone;
		private System.Windows.Forms.PictureBox pbStop;
		private System.Windows.Forms.ImageList ilPraise;
		private System.Windows.Forms.PictureBox pbPraise;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ImageList iLWinbee;
		private System.Windows.Forms.PictureBox pbAnimation;
		private System.Windows.Forms.PictureBox pictureBox1;

		// Non-design code
		private int iWordLength = 7;
		/// <summary>
		/// 1-based index of the letter label that the next typed letter goes into. Typing and the
		/// arrow keys keep it between 1 and iWordLength, the letter count of the current word.
		/// </summary>
		private int iWordPosition = 4;
		private string sAudioDirectory = "";
		/// <summary>
		/// Index into sItems of the word being played. Lesson items start at index 1, so 1 is the
		/// first word.
		/// </summary>
		private int iSubscript;
		private int iCorrect;
		private int iIncorrect;
		/// <summary>
		/// Lesson score as a percentage from 0 to 100, set by doEnd and read by timer2_Tick to size
		/// the results bar.
		/// </summary>
		private double dFinal;
		/// <summary>
		/// Lesson lines in "word|audio" form, filled from index 1. Index 0 is not used, and an
		/// empty entry marks the end of the lesson.
		/// </summary>
		private string[] sItems = new string[50];
		/// <summary>
		/// Letters of the current word, one character per slot from index 0, compared against lbl1
		/// to lbl20 when grading.
		/// </summary>
		private string[] sWord = new string[25];
		/// <summary>
		/// True once the first word of a loaded lesson has been started. The next Check press then
		/// grades or advances instead of starting.
		/// </summary>
		private bool bRunning = false;
		/// <summary>
		/// While running, true means the next Check press grades the current word. False means it
		/// loads the next word.
		/// </summary>
		private bool bCheck = false;
		/// <summary>
		/// Stage of the results animation in timer2_Tick: 1 plays the mascot frames, 2 draws the
		/// score bar, 3 blinks the praise image.
		/// </summary>
		private int iFinalMode = 1;
		private int iTicker = 0;
		#region Component Designer generated code
		public Form1() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		/// <summary>
		/// pbSplash and pnlStats are placed to the right of the 240-pixel game panel, at 248 and
		/// 502. Form1_Load and doEnd move them to the origin when they are to be shown.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbStop = new System.Windows.Forms.PictureBox();
			this.pbBottom = new System.Windows.Forms.PictureBox();
			this.pbRight = new System.Windows.Forms.PictureBox();
			this.pbTop = new System.Windows.Forms.PictureBox();
			this.pbLeft = new System.Windows.Forms.PictureBox();
			this.pbCheck = new System.Windows.Forms.PictureBox();
			this.pbHeader = new System.Windows.Forms.PictureBox();
			this.pbRedBar = new System.Windows.Forms.PictureBox();
			this.pbLine = new System.Windows.Forms.PictureBox();
			this.lblHelper = new System.Windows.Forms.Label();
			this.pbKeyboard = new System.Windows.Forms.PictureBox();
			this.pbExit = new System.Windows.Forms.PictureBox();
			this.pbDisk = new System.Windows.Forms.PictureBox();
			this.pbPlay = new System.Windows.Forms.PictureBox();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ilIcons = new System.Windows.Forms.ImageList();
			this.lbl4 = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.lbl9 = new System.Windows.Forms.Label();
			this.lbl10 = new System.Windows.Forms.Label();
			this.pnlWord = new System.Windows.Forms.Panel();
			this.lbl20 = new System.Windows.Forms.Label();
			this.lbl19 = new System.Windows.Forms.Label();
			this.lbl18 = new System.Windows.Forms.Label();
			this.lbl17 = new System.Windows.Forms.Label();
			this.lbl16 = new System.Windows.Forms.Label();
			this.lbl15 = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lbl12 = new System.Windows.Forms.Label();
			this.lbl11 = new System.Windows.Forms.Label();
			this.pbSplash = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer();
			this.pnlStats = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pbAnimation = new System.Windows.Forms.PictureBox();
			this.pbDone = new System.Windows.Forms.PictureBox();
			this.pbTheBar = new System.Windows.Forms.PictureBox();
			this.lblCorrect = new System.Windows.Forms.Label();
			this.pbCorrect = new System.Windows.Forms.PictureBox();
			this.pbIncorrect = new System.Windows.Forms.PictureBox();
			this.pbPraise = new System.Windows.Forms.PictureBox();
			this.ilPraise = new System.Windows.Forms.ImageList();
			this.timer2 = new System.Windows.Forms.Timer();
			this.iLWinbee = new System.Windows.Forms.ImageList();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pbStop);
			this.panel1.Controls.Add(this.pbBottom);
			this.panel1.Controls.Add(this.pbRight);
			this.panel1.Controls.Add(this.pbTop);
			this.panel1.Controls.Add(this.pbLeft);
			this.panel1.Controls.Add(this.pbCheck);
			this.panel1.Controls.Add(this.pbHeader);
			this.panel1.Controls.Add(this.pbRedBar);
			this.panel1.Controls.Add(this.pbLine);
			this.panel1.Controls.Add(this.lblHelper);
			this.panel1.Controls.Add(this.pbKeyboard);
			this.panel1.Controls.Add(this.pbExit);
			this.panel1.Controls.Add(this.pbDisk);
			this.panel1.Controls.Add(this.pbPlay);
			this.panel1.Size = new System.Drawing.Size(240, 320);
			// 
			// pbStop
			// 
			this.pbStop.Image = ((System.Drawing.Image)(resources.GetObject("pbStop.Image")));
			this.pbStop.Location = new System.Drawing.Point(72, 288);
			this.pbStop.Size = new System.Drawing.Size(24, 24);
			this.pbStop.Visible = false;
			this.pbStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbStop_MouseDown);
			// 
			// pbBottom
			// 
			this.pbBottom.Image = ((System.Drawing.Image)(resources.GetObject("pbBottom.Image")));
			this.pbBottom.Location = new System.Drawing.Point(24, 152);
			this.pbBottom.Size = new System.Drawing.Size(23, 1);
			this.pbBottom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbBottom.Visible = false;
			// 
			// pbRight
			// 
			this.pbRight.Image = ((System.Drawing.Image)(resources.GetObject("pbRight.Image")));
			this.pbRight.Location = new System.Drawing.Point(48, 128);
			this.pbRight.Size = new System.Drawing.Size(1, 23);
			this.pbRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbRight.Visible = false;
			// 
			// pbTop
			// 
			this.pbTop.Image = ((System.Drawing.Image)(resources.GetObject("pbTop.Image")));
			this.pbTop.Location = new System.Drawing.Point(24, 128);
			this.pbTop.Size = new System.Drawing.Size(23, 1);
			this.pbTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTop.Visible = false;
			// 
			// pbLeft
			// 
			this.pbLeft.Image = ((System.Drawing.Image)(resources.GetObject("pbLeft.Image")));
			this.pbLeft.Location = new System.Drawing.Point(24, 128);
			this.pbLeft.Size = new System.Drawing.Size(1, 23);
			this.pbLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLeft.Visible = false;
			// 
			// pbCheck
			// 
			this.pbCheck.Image = ((System.Drawing.Image)(resources.GetObject("pbCheck.Image")));
			this.pbCheck.Location = new System.Drawing.Point(40, 288);
			this.pbCheck.Size = new System.Drawing.Size(24, 24);
			this.pbCheck.Visible = false;
			this.pbCheck.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCheck_MouseDown);
			// 
			// pbHeader
			// 
			this.pbHeader.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader.Image")));
			this.pbHeader.Size = new System.Drawing.Size(240, 26);
			// 
			// pbRedBar
			// 
			this.pbRedBar.Image = ((System.Drawing.Image)(resources.GetObject("pbRedBar.Image")));
			this.pbRedBar.Location = new System.Drawing.Point(116, 122);
			this.pbRedBar.Size = new System.Drawing.Size(12, 12);
			// 
			// pbLine
			// 
			this.pbLine.Image = ((System.Drawing.Image)(resources.GetObject("pbLine.Image")));
			this.pbLine.Location = new System.Drawing.Point(8, 64);
			this.pbLine.Size = new System.Drawing.Size(222, 1);
			this.pbLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// lblHelper
			// 
			this.lblHelper.Location = new System.Drawing.Point(8, 48);
			this.lblHelper.Size = new System.Drawing.Size(224, 16);
			this.lblHelper.Text = "Select a lesson...";
			// 
			// pbKeyboard
			// 
			this.pbKeyboard.Image = ((System.Drawing.Image)(resources.GetObject("pbKeyboard.Image")));
			this.pbKeyboard.Location = new System.Drawing.Point(16, 160);
			this.pbKeyboard.Size = new System.Drawing.Size(208, 89);
			this.pbKeyboard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbKeyboard_MouseUp);
			this.pbKeyboard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbKeyboard_MouseDown);
			// 
			// pbExit
			// 
			this.pbExit.Image = ((System.Drawing.Image)(resources.GetObject("pbExit.Image")));
			this.pbExit.Location = new System.Drawing.Point(208, 288);
			this.pbExit.Size = new System.Drawing.Size(24, 24);
			this.pbExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbExit_OnMouseUp);
			this.pbExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbExit_OnMouseDown);
			// 
			// pbDisk
			// 
			this.pbDisk.Image = ((System.Drawing.Image)(resources.GetObject("pbDisk.Image")));
			this.pbDisk.Location = new System.Drawing.Point(176, 288);
			this.pbDisk.Size = new System.Drawing.Size(24, 24);
			this.pbDisk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDisk_OnMouseDown);
			// 
			// pbPlay
			// 
			this.pbPlay.Image = ((System.Drawing.Image)(resources.GetObject("pbPlay.Image")));
			this.pbPlay.Location = new System.Drawing.Point(8, 288);
			this.pbPlay.Size = new System.Drawing.Size(24, 24);
			this.pbPlay.Visible = false;
			this.pbPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPlay_MouseUp);
			this.pbPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPlay_MouseDown);
			// 
			// lbl3
			// 
			this.lbl3.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl3.Location = new System.Drawing.Point(52, 8);
			this.lbl3.Size = new System.Drawing.Size(22, 30);
			this.lbl3.Text = "l";
			this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl2
			// 
			this.lbl2.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl2.Location = new System.Drawing.Point(30, 8);
			this.lbl2.Size = new System.Drawing.Size(22, 30);
			this.lbl2.Text = "e";
			this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl1
			// 
			this.lbl1.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl1.Location = new System.Drawing.Point(8, 8);
			this.lbl1.Size = new System.Drawing.Size(22, 30);
			this.lbl1.Text = "W";
			this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "ElvaVia Lesson Files | *.hsp";
			// 
			// ilIcons
			// 
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
			this.ilIcons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
			this.ilIcons.ImageSize = new System.Drawing.Size(24, 24);
			// 
			// lbl4
			// 
			this.lbl4.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl4.Location = new System.Drawing.Point(74, 8);
			this.lbl4.Size = new System.Drawing.Size(22, 30);
			this.lbl4.Text = "c";
			this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl5
			// 
			this.lbl5.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl5.ForeColor = System.Drawing.Color.Black;
			this.lbl5.Location = new System.Drawing.Point(96, 8);
			this.lbl5.Size = new System.Drawing.Size(22, 30);
			this.lbl5.Text = "o";
			this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl6
			// 
			this.lbl6.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl6.Location = new System.Drawing.Point(118, 8);
			this.lbl6.Size = new System.Drawing.Size(22, 30);
			this.lbl6.Text = "m";
			this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl7
			// 
			this.lbl7.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl7.Location = new System.Drawing.Point(140, 8);
			this.lbl7.Size = new System.Drawing.Size(22, 30);
			this.lbl7.Text = "e";
			this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl8
			// 
			this.lbl8.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl8.Location = new System.Drawing.Point(162, 8);
			this.lbl8.Size = new System.Drawing.Size(22, 30);
			this.lbl8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl9
			// 
			this.lbl9.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl9.Location = new System.Drawing.Point(184, 8);
			this.lbl9.Size = new System.Drawing.Size(22, 30);
			this.lbl9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl10
			// 
			this.lbl10.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl10.Location = new System.Drawing.Point(206, 8);
			this.lbl10.Size = new System.Drawing.Size(22, 30);
			this.lbl10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlWord
			// 
			this.pnlWord.Controls.Add(this.lbl20);
			this.pnlWord.Controls.Add(this.lbl19);
			this.pnlWord.Controls.Add(this.lbl18);
			this.pnlWord.Controls.Add(this.lbl17);
			this.pnlWord.Controls.Add(this.lbl16);
			this.pnlWord.Controls.Add(this.lbl15);
			this.pnlWord.Controls.Add(this.lbl14);
			this.pnlWord.Controls.Add(this.lbl13);
			this.pnlWord.Controls.Add(this.lbl12);
			this.pnlWord.Controls.Add(this.lbl11);
			this.pnlWord.Controls.Add(this.lbl1);
			this.pnlWord.Controls.Add(this.lbl8);
			this.pnlWord.Controls.Add(this.lbl5);
			this.pnlWord.Controls.Add(this.lbl10);
			this.pnlWord.Controls.Add(this.lbl4);
			this.pnlWord.Controls.Add(this.lbl6);
			this.pnlWord.Controls.Add(this.lbl9);
			this.pnlWord.Controls.Add(this.lbl7);
			this.pnlWord.Controls.Add(this.lbl3);
			this.pnlWord.Controls.Add(this.lbl2);
			this.pnlWord.Location = new System.Drawing.Point(37, 82);
			this.pnlWord.Size = new System.Drawing.Size(456, 40);
			// 
			// lbl20
			// 
			this.lbl20.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl20.Location = new System.Drawing.Point(426, 8);
			this.lbl20.Size = new System.Drawing.Size(20, 30);
			this.lbl20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl19
			// 
			this.lbl19.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl19.Location = new System.Drawing.Point(404, 8);
			this.lbl19.Size = new System.Drawing.Size(20, 30);
			this.lbl19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl18
			// 
			this.lbl18.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl18.Location = new System.Drawing.Point(382, 8);
			this.lbl18.Size = new System.Drawing.Size(20, 30);
			this.lbl18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl17
			// 
			this.lbl17.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl17.Location = new System.Drawing.Point(360, 8);
			this.lbl17.Size = new System.Drawing.Size(22, 30);
			this.lbl17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl16
			// 
			this.lbl16.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl16.Location = new System.Drawing.Point(338, 8);
			this.lbl16.Size = new System.Drawing.Size(22, 30);
			this.lbl16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl15
			// 
			this.lbl15.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl15.Location = new System.Drawing.Point(316, 8);
			this.lbl15.Size = new System.Drawing.Size(22, 30);
			this.lbl15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl14
			// 
			this.lbl14.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl14.Location = new System.Drawing.Point(294, 8);
			this.lbl14.Size = new System.Drawing.Size(22, 30);
			this.lbl14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl13
			// 
			this.lbl13.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl13.Location = new System.Drawing.Point(272, 8);
			this.lbl13.Size = new System.Drawing.Size(22, 30);
			this.lbl13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl12
			// 
			this.lbl12.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl12.Location = new System.Drawing.Point(250, 8);
			this.lbl12.Size = new System.Drawing.Size(22, 30);
			this.lbl12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl11
			// 
			this.lbl11.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold);
			this.lbl11.Location = new System.Drawing.Point(228, 8);
			this.lbl11.Size = new System.Drawing.Size(22, 30);
			this.lbl11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbSplash
			// 
			this.pbSplash.Image = ((System.Drawing.Image)(resources.GetObject("pbSplash.Image")));
			this.pbSplash.Location = new System.Drawing.Point(248, 0);
			this.pbSplash.Size = new System.Drawing.Size(240, 320);
			// 
			// timer1
			// 
			this.timer1.Interval = 4000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// pnlStats
			// 
			this.pnlStats.Controls.Add(this.pictureBox1);
			this.pnlStats.Controls.Add(this.pbAnimation);
			this.pnlStats.Controls.Add(this.pbDone);
			this.pnlStats.Controls.Add(this.pbTheBar);
			this.pnlStats.Controls.Add(this.lblCorrect);
			this.pnlStats.Controls.Add(this.pbCorrect);
			this.pnlStats.Controls.Add(this.pbIncorrect);
			this.pnlStats.Controls.Add(this.pbPraise);
			this.pnlStats.Location = new System.Drawing.Point(502, 27);
			this.pnlStats.Size = new System.Drawing.Size(240, 294);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(88, 198);
			this.pictureBox1.Size = new System.Drawing.Size(65, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pbAnimation
			// 
			this.pbAnimation.Image = ((System.Drawing.Image)(resources.GetObject("pbAnimation.Image")));
			this.pbAnimation.Location = new System.Drawing.Point(48, 120);
			this.pbAnimation.Size = new System.Drawing.Size(80, 78);
			// 
			// pbDone
			// 
			this.pbDone.Image = ((System.Drawing.Image)(resources.GetObject("pbDone.Image")));
			this.pbDone.Location = new System.Drawing.Point(96, 224);
			this.pbDone.Size = new System.Drawing.Size(60, 16);
			this.pbDone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDone_MouseDown);
			// 
			// pbTheBar
			// 
			this.pbTheBar.Image = ((System.Drawing.Image)(resources.GetObject("pbTheBar.Image")));
			this.pbTheBar.Location = new System.Drawing.Point(133, 190);
			this.pbTheBar.Size = new System.Drawing.Size(8, 8);
			// 
			// lblCorrect
			// 
			this.lblCorrect.Location = new System.Drawing.Point(168, 184);
			this.lblCorrect.Size = new System.Drawing.Size(56, 20);
			this.lblCorrect.Text = "...";
			// 
			// pbCorrect
			// 
			this.pbCorrect.Image = ((System.Drawing.Image)(resources.GetObject("pbCorrect.Image")));
			this.pbCorrect.Location = new System.Drawing.Point(134, 98);
			this.pbCorrect.Size = new System.Drawing.Size(6, 100);
			this.pbCorrect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pbIncorrect
			// 
			this.pbIncorrect.Image = ((System.Drawing.Image)(resources.GetObject("pbIncorrect.Image")));
			this.pbIncorrect.Location = new System.Drawing.Point(128, 80);
			this.pbIncorrect.Size = new System.Drawing.Size(18, 118);
			this.pbIncorrect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pbPraise
			// 
			this.pbPraise.Image = ((System.Drawing.Image)(resources.GetObject("pbPraise.Image")));
			this.pbPraise.Location = new System.Drawing.Point(70, 28);
			this.pbPraise.Size = new System.Drawing.Size(135, 70);
			// 
			// ilPraise
			// 
			this.ilPraise.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
			this.ilPraise.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
			this.ilPraise.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
			this.ilPraise.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
			this.ilPraise.ImageSize = new System.Drawing.Size(135, 70);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// iLWinbee
			// 
			this.iLWinbee.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
			this.iLWinbee.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
			this.iLWinbee.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
			this.iLWinbee.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
			this.iLWinbee.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
			this.iLWinbee.ImageSize = new System.Drawing.Size(80, 78);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(810, 332);
			this.ControlBox = false;
			this.Controls.Add(this.pnlStats);
			this.Controls.Add(this.pbSplash);
			this.Controls.Add(this.pnlWord);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "ElvaVia";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);

		}
		#endregion

		private static void Main() {
			System.Windows.Forms.Application.Run(new Form1());
		}

		/// <summary>
		/// The splash image is moved over the game panel, and timer1 hides it after its 4000 ms
		/// interval.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e) {
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.pbSplash.Left = 0;
			this.pbSplash.Top = 0;
			this.timer1.Enabled = true;
		}

		/// <summary>
		/// Maps a press on the 208 by 89 keyboard picture to a key. Rows are about 22 pixels tall
		/// and columns 23 pixels wide, so the 26 letters fill rows 1 to 3 from A to Z. For example,
		/// a press at (100, 30) gives column 5 and row 2, which is N, and the box is drawn at (108,
		/// 182). A press exactly on a column edge such as x = 24 matches no range and leaves x at
		/// 0, so no key is chosen.
		/// </summary>
		private void doGetKeyboardCoords(int xCoord, int yCoord) {
			int y = 0;
			int x = 0;
			if (yCoord >= 1 && yCoord < 22)
				y = 1;
			if (yCoord > 21 && yCoord < 44)
				y = 2;
			if (yCoord > 43 && yCoord < 66)
				y = 3;
			if (yCoord > 65 && yCoord < 89)
				y = 4;
			if (xCoord >= 1 && xCoord < 24) 
				x = 1;
			if (xCoord > 24 && xCoord < 47)
				x = 2;
			if (xCoord > 47 && xCoord < 70)
				x = 3;
			if (xCoord > 70 && xCoord < 93)
				x = 4;
			if (xCoord > 93 && xCoord < 116)
				x = 5;
			if (xCoord > 116 && xCoord < 139)
				x = 6;
			if (xCoord > 139 && xCoord < 162)
				x = 7;
			if (xCoord > 162 && xCoord < 185)
				x = 8;
			if (xCoord > 185 && xCoord < 208)
				x = 9;
			if (y == 1 && x == 1) this.setBoundingBox(16, 160, "A");
			if (y == 1 && x == 2) this.setBoundingBox(39, 160, "B");
			if (y == 1 && x == 3) this.setBoundingBox(62, 160, "C");
			if (y == 1 && x == 4) this.setBoundingBox(85, 160, "D");
			if (y == 1 && x == 5) this.setBoundingBox(108, 160, "E");
			if (y == 1 && x == 6) this.setBoundingBox(131, 160, "F");
			if (y == 1 && x == 7) this.setBoundingBox(154, 160, "G");
			if (y == 1 && x == 8) this.setBoundingBox(177, 160, "H");
			if (y == 1 && x == 9) this.setBoundingBox(200, 160, "I");

			if (y == 2 && x == 1) this.setBoundingBox(16, 182, "J");
			if (y == 2 && x == 2) this.setBoundingBox(39, 182, "K");
			if (y == 2 && x == 3) this.setBoundingBox(62, 182, "L");
			if (y == 2 && x == 4) this.setBoundingBox(85, 182, "M");
			if (y == 2 && x == 5) this.setBoundingBox(108, 182, "N");
			if (y == 2 && x == 6) this.setBoundingBox(131, 182, "O");
			if (y == 2 && x == 7) this.setBoundingBox(154, 182, "P");
			if (y == 2 && x == 8) this.setBoundingBox(177, 182, "Q");
			if (y == 2 && x == 9) this.setBoundingBox(200, 182, "R");

			if (y == 3 && x == 1) this.setBoundingBox(16, 204, "S");
			if (y == 3 && x == 2) this.setBoundingBox(39, 204, "T");
			if (y == 3 && x == 3) this.setBoundingBox(62, 204, "U");
			if (y == 3 && x == 4) this.setBoundingBox(85, 204, "V");
			if (y == 3 && x == 5) this.setBoundingBox(108, 204, "W");
			if (y == 3 && x == 6) this.setBoundingBox(131, 204, "X");
			if (y == 3 && x == 7) this.setBoundingBox(154, 204, "Y");
			if (y == 3 && x == 8) this.setBoundingBox(177, 204, "Z");
			// Row 4, column 8 moves the cursor one letter right without typing: it slides the word
			// panel 22 pixels left, but only while the position is below the word length. The box
			// is still drawn, so the press gives feedback even at the end of the word.
			if (y == 4 && x == 8) {
				if (iWordPosition < iWordLength) {
					this.moveLetterBox(-22, 177, 226);
					iWordPosition++;
				} 
				this.setBoundingBox(177, 226, "");
			}

			// Row 4, column 9 moves the cursor one letter left, stopping at position 1.
			if (y == 4 && x == 9) {
				if (iWordPosition > 1) {
					this.moveLetterBox(22, 200, 226);
					iWordPosition--;
				}
				this.setBoundingBox(200, 226, "");
			}
		}

		private void pbKeyboard_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.doGetKeyboardCoords(e.X, e.Y);
		}

		/// <summary>
		/// Hides the highlight box when the press ends and restores the 23-pixel key size.
		/// clearLetter stretches the top and bottom edges to 93 pixels, so the size has to be put
		/// back here.
		/// </summary>
		private void pbKeyboard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.pbLeft.Visible = false;
			this.pbLeft.Height = 23;
			this.pbRight.Visible = false;
			this.pbRight.Height = 23;
			this.pbTop.Visible = false;
			this.pbTop.Width = 23;
			this.pbBottom.Visible = false;
			this.pbBottom.Width = 23;
		}

		private void clearLetter() {
			this.pbTop.Left = 16;
			this.pbTop.Top = 226;
			this.pbTop.Width = 93;
			this.pbTop.Visible = true;
			this.pbLeft.Left = 16;
			this.pbLeft.Top = 226;
			this.pbLeft.Visible = true;
					
			this.pbRight.Left = 108;
			this.pbRight.Top = 226;
			this.pbRight.Visible = true;
					
			this.pbBottom.Left = 16;
			this.pbBottom.Top = 248;
			this.pbBottom.Width = 93;
			this.pbBottom.Visible = true;	
		}

		/// <summary>
		/// Draws a 23 by 23 outline from four 1-pixel picture boxes with its top-left corner at
		/// (xCoord, yCoord), then types the letter in lower case into the label at iWordPosition.
		/// An empty letter only draws the box. After typing, the cursor advances and the panel
		/// slides 22 pixels left. For example, with the panel at Left 103, lbl1 sits at screen x
		/// 111, under the red marker at 116. After one letter the panel is at 81, so lbl2 (x 30)
		/// lands at 111. At the last position the cursor stays put, so the final letter can be
		/// typed over.
		/// </summary>
		private void setBoundingBox(int xCoord, int yCoord, string sTmpLetter) {
			this.pbLeft.Top = yCoord;
			this.pbLeft.Left = xCoord;
			this.pbLeft.Visible = true;
			this.pbRight.Top = yCoord;
			this.pbRight.Left = xCoord + 23;
			this.pbRight.Visible = true;
			this.pbTop.Top = yCoord;
			this.pbTop.Left = xCoord+1;
			this.pbTop.Visible = true;
			this.pbBottom.Top = yCoord+22;
			this.pbBottom.Left = xCoord;
			this.pbBottom.Visible = true;
			if (sTmpLetter != "") {
				switch (iWordPosition) {
					case 1:lbl1.Text = sTmpLetter.ToLower();break;
					case 2:lbl2.Text = sTmpLetter.ToLower();break;
					case 3:lbl3.Text = sTmpLetter.ToLower();break;
					case 4:lbl4.Text = sTmpLetter.ToLower();break;
					case 5:lbl5.Text = sTmpLetter.ToLower();break;
					case 6:lbl6.Text = sTmpLetter.ToLower();break;
					case 7:lbl7.Text = sTmpLetter.ToLower();break;
					case 8:lbl8.Text = sTmpLetter.ToLower();break;
					case 9:lbl9.Text = sTmpLetter.ToLower();break;
					case 10:lbl10.Text = sTmpLetter.ToLower();break;
					case 11:lbl11.Text = sTmpLetter.ToLower();break;
					case 12:lbl12.Text = sTmpLetter.ToLower();break;
					case 13:lbl13.Text = sTmpLetter.ToLower();break;
					case 14:lbl14.Text = sTmpLetter.ToLower();break;
					case 15:lbl15.Text = sTmpLetter.ToLower();break;
					case 16:lbl16.Text = sTmpLetter.ToLower();break;
					case 17:lbl17.Text = sTmpLetter.ToLower();break;
					case 18:lbl18.Text = sTmpLetter.ToLower();break;
					case 19:lbl19.Text = sTmpLetter.ToLower();break;
					case 20:lbl20.Text = sTmpLetter.ToLower();break;
				}
				if (iWordPosition >= 1 && iWordPosition < iWordLength) {
					this.moveLetterBox(-22, 177, 226);
					iWordPosition++;
				} 
			}
		}

		/// <summary>
		/// Shifts the word panel horizontally by iValue pixels; a negative value moves it left.
		/// Only iValue changes the result.
		/// </summary>
		private void moveLetterBox(int iValue, int xCoord, int yCoord) {
			this.pnlWord.Left = this.pnlWord.Left + iValue;
		}

		/// <summary>
		/// Runs once: disabling the timer keeps the splash from being handled again.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e) {
			this.pbSplash.Visible = false;
			this.timer1.Enabled = false;
		}

		/// <summary>
		/// Shows the pressed look of the Play button. doPlayItem sets the released image when
		/// playback starts.
		/// </summary>
		private void pbPlay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.pbPlay.Image = this.ilIcons.Images[3];
		}

		/// <summary>
		/// Any exception from playing the sound is swallowed, so a missing audio file leaves the
		/// game running without sound. doBell and doCheer follow the same pattern.
		/// </summary>
		private void doBoo() {
			try {
				Sound.Play(this.sAudioDirectory + "\\wrong.wav");
			} catch {
			}
		}

		private void doBell() {
			try {
				Sound.Play(this.sAudioDirectory + "\\bell.wav");
			} catch {
			}
		}

		private void doCheer() {
			try {
				Sound.Play(this.sAudioDirectory + "\\right.wav");
			} catch {
			}
		}

		private void doPlayItem() {
			try {
				this.lblHelper.Text = "Listen carefully...";
				this.pbPlay.Image = this.ilIcons.Images[2];
				// sParts[1] is the audio name after the '|'. An item without one throws, and the
				// empty catch leaves the word silent.
				string[] sParts = this.sItems[this.iSubscript].Split("|".ToCharArray());
				// Playback runs on a new thread, so the click handler returns without waiting for
				// the sound to finish.
				soundThread player = new soundThread();
				player.setPath(this.sAudioDirectory, sParts[1]);
				System.Threading.Thread playThread = new System.Threading.Thread(new System.Threading.ThreadStart(player.run));
				playThread.Start();
			} catch {
			}
		}

		private void pbPlay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.doPlayItem();
		}

		/// <summary>
		/// A cancelled dialog or a lesson that fails to load changes nothing. Loading resets the
		/// button states so the next Check press starts the lesson.
		/// </summary>
		private void pbDisk_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && this.openLessonFile(this.openFileDialog.FileName)) {
				this.sAudioDirectory = this.openFileDialog.FileName.Substring(0, this.openFileDialog.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
				this.sAudioDirectory = this.sAudioDirectory + "audio\\";
				this.bRunning = false;
				this.pbCheck.Image = this.ilIcons.Images[7];
				this.pbPlay.Visible = false;
				this.pbCheck.Visible = true;
				this.pbRedBar.Visible = false;
				this.pnlWord.Visible = false;
				this.pbStop.Visible = true;
				this.lblHelper.Text = "Ready...";
			}
		
		}

		/// <summary>
		/// Reads a lesson file. Every line that contains "item" has its &lt;item&gt; and
		/// &lt;/item&gt; tags removed and is stored in sItems from index 1 up. Entries 1 to 49 are
		/// cleared first, so items left over from a longer earlier lesson cannot run on past the
		/// new list. Any exception shows its message and returns false. That covers an empty file
		/// (ReadLine returns null before Peek is checked) and a file of more than 49 items (index
		/// 50 is out of range).
		/// </summary>
		private bool openLessonFile(string sFileName) {
			System.IO.StreamReader sRead = null;
			try {
				sRead = new System.IO.StreamReader(sFileName);
				int iSub = 1;
				string sLine = "";
				for (int x = 1; x < 50; x++) {
					sItems[x] = "";
				}
				do {
					sLine = sRead.ReadLine();
				
					if (sLine.IndexOf("item") >= 0) {
						this.sItems[iSub] = sLine.Replace("<item>", "").Replace("</item>", "");
						iSub++;
					}
				} while (sRead.Peek() != -1);
				sRead.Close();
				this.iSubscript = 1;
				return true;
			}catch (System.Exception eX) {
				if (sRead != null) {
					sRead.Close();
				}
				System.Windows.Forms.MessageBox.Show(eX.Message);
				return false;

			}		
		}

		/// <summary>
		/// Pressed look of the Exit button; releasing it exits the application.
		/// </summary>
		private void pbExit_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.pbExit.Image = this.ilIcons.Images[1];
		}

		private void pbExit_OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.pbExit.Image = this.ilIcons.Images[0];
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Prepares the board for a new word: cursor at 1, panel at Left 103 so lbl1 sits under the
		/// red marker, every label cleared, then stars shown for the word's letters. It relies on
		/// doLoadWord having set iWordLength first.
		/// </summary>
		private void doSetupStage() {
			this.iWordPosition = 1;
			this.pnlWord.Left = 103;
			this.lbl1.Text = "";
			this.lbl2.Text = "";
			this.lbl3.Text = "";
			this.lbl4.Text = "";
			this.lbl5.Text = "";
			this.lbl6.Text = "";
			this.lbl7.Text = "";
			this.lbl8.Text = "";
			this.lbl9.Text = "";
			this.lbl10.Text = "";
			this.lbl11.Text = "";
			this.lbl12.Text = "";
			this.lbl13.Text = "";
			this.lbl14.Text = "";
			this.lbl15.Text = "";
			this.lbl16.Text = "";
			this.lbl17.Text = "";
			this.lbl18.Text = "";
			this.lbl19.Text = "";
			this.lbl20.Text = "";
			this.doHideWord();
		}

		/// <summary>
		/// Puts a "*" in each of the first iWordLength labels. Because a star never equals a
		/// letter, a slot left untyped fails grading. The x = 0 pass matches no case.
		/// </summary>
		private void doHideWord() {
			for (int x = 0; x <= this.iWordLength; x++) {
				switch (x) {
					case 1:this.lbl1.Text = "*";break;
					case 2:this.lbl2.Text = "*";break;
					case 3:this.lbl3.Text = "*";break;
					case 4:this.lbl4.Text = "*";break;
					case 5:this.lbl5.Text = "*";break;
					case 6:this.lbl6.Text = "*";break;
					case 7:this.lbl7.Text = "*";break;
					case 8:this.lbl8.Text = "*";break;
					case 9:this.lbl9.Text = "*";break;
					case 10:this.lbl10.Text = "*";break;
					case 11:this.lbl11.Text = "*";break;
					case 12:this.lbl12.Text = "*";break;
					case 13:this.lbl13.Text = "*";break;
					case 14:this.lbl14.Text = "*";break;
					case 15:this.lbl15.Text = "*";break;
					case 16:this.lbl16.Text = "*";break;
					case 17:this.lbl17.Text = "*";break;
					case 18:this.lbl18.Text = "*";break;
					case 19:this.lbl19.Text = "*";break;
					case 20:this.lbl20.Text = "*";break;
				}
			}
		}

		/// <summary>
		/// Splits the current item at '|' and keeps the trimmed part before it as the word, one
		/// character per sWord slot. For example, "cat|cat01" gives "c", "a", "t" and a length of
		/// 3. Only 20 labels exist, so only the first 20 letters can be shown and typed.
		/// </summary>
		private void doLoadWord() {
			int x;
			for (x = 1; x < this.sWord.Length; x++) {
				this.sWord[x] = "";
			}
			string[] sParts = this.sItems[this.iSubscript].Split("|".ToCharArray());
			string sLoadWord = sParts[0].Trim();
			for (x = 0; x < sLoadWord.Length; x++) {
				this.sWord[x] = sLoadWord.Substring(x,1);
			}
			this.iWordLength = sLoadWord.Length;
			this.iWordPosition = 1;

		}

		/// <summary>
		/// One button with three states. Before a lesson starts, the press loads and plays the
		/// first word. While a word is open (bCheck true), it grades the word. After grading, it
		/// loads and plays the next word.
		/// </summary>
		private void pbCheck_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (!this.bRunning) {
				//start it
				this.doLoadWord();
				this.pbRedBar.Visible = true;
				this.pnlWord.Visible = true;
				this.pnlWord.Left = 103;
				this.bRunning = true;
				this.pbPlay.Visible = true;
				this.pbCheck.Image = this.ilIcons.Images[6];
				this.bCheck = true;
				this.doSetupStage();
				this.doPlayItem();
			}else  {
				if (this.bCheck) {
					// Counts case-insensitive matches between each letter of the word and its
					// label. The word is correct only if all of them match. For example, for
					// "cat", labels c, a, r give 2 of 3, which is incorrect.
					int iLettersCorrect = 0;
					for (int x = 0; x <= this.iWordLength-1; x++) {
						switch (x) {
							case 0:if (this.sWord[x].ToLower() == this.lbl1.Text.ToLower()) {iLettersCorrect++;} break;
							case 1:if (this.sWord[x].ToLower() == this.lbl2.Text.ToLower()) {iLettersCorrect++;} break;
							case 2:if (this.sWord[x].ToLower() == this.lbl3.Text.ToLower()) {iLettersCorrect++;} break;
							case 3:if (this.sWord[x].ToLower() == this.lbl4.Text.ToLower()) {iLettersCorrect++;} break;
							case 4:if (this.sWord[x].ToLower() == this.lbl5.Text.ToLower()) {iLettersCorrect++;} break;
							case 5:if (this.sWord[x].ToLower() == this.lbl6.Text.ToLower()) {iLettersCorrect++;} break;
							case 6:if (this.sWord[x].ToLower() == this.lbl7.Text.ToLower()) {iLettersCorrect++;} break;
							case 7:if (this.sWord[x].ToLower() == this.lbl8.Text.ToLower()) {iLettersCorrect++;} break;
							case 8:if (this.sWord[x].ToLower() == this.lbl9.Text.ToLower()) {iLettersCorrect++;} break;
							case 9:if (this.sWord[x].ToLower() == this.lbl10.Text.ToLower()) {iLettersCorrect++;} break;
							case 10:if (this.sWord[x].ToLower() == this.lbl11.Text.ToLower()) {iLettersCorrect++;} break;
							case 11:if (this.sWord[x].ToLower() == this.lbl12.Text.ToLower()) {iLettersCorrect++;} break;
							case 12:if (this.sWord[x].ToLower() == this.lbl13.Text.ToLower()) {iLettersCorrect++;} break;
							case 13:if (this.sWord[x].ToLower() == this.lbl14.Text.ToLower()) {iLettersCorrect++;} break;
							case 14:if (this.sWord[x].ToLower() == this.lbl15.Text.ToLower()) {iLettersCorrect++;} break;
							case 15:if (this.sWord[x].ToLower() == this.lbl16.Text.ToLower()) {iLettersCorrect++;} break;
							case 16:if (this.sWord[x].ToLower() == this.lbl17.Text.ToLower()) {iLettersCorrect++;} break;
							case 17:if (this.sWord[x].ToLower() == this.lbl18.Text.ToLower()) {iLettersCorrect++;} break;
							case 18:if (this.sWord[x].ToLower() == this.lbl19.Text.ToLower()) {iLettersCorrect++;} break;
							case 19:if (this.sWord[x].ToLower() == this.lbl20.Text.ToLower()) {iLettersCorrect++;} break;
						}
					}
					if (iLettersCorrect == this.iWordLength) {
						//play correct sound
						this.doCheer();
						this.lblHelper.Text = "Correct! ";
						this.iCorrect++;

					}else  {
						this.doBoo();
						this.lblHelper.Text = "Incorrect: spell it " + this.sItems[this.iSubscript].Split("|".ToCharArray())[0].Trim() + "...";
						this.iIncorrect++;
					}
					// Image 7 and the hidden Play button mark the waiting state. The next Check
					// press takes the else branch below and loads the next word.
					this.pbCheck.Image = this.ilIcons.Images[7];
					this.pbPlay.Visible = false;
					this.bCheck = false;
					// sItems is filled from index 1, and unused entries are reset to "" on load,
					// so an empty next entry, or the array's end, marks the end of the lesson.
					this.iSubscript++;
					if (this.iSubscript == this.sItems.Length || this.sItems[this.iSubscript] == "") {
						//...game over time
						this.doEnd();
					}
				}else  {
					this.lblHelper.Text = "Next word...";
					this.doLoadWord();
					this.pbCheck.Image = this.ilIcons.Images[6];
					this.pbPlay.Visible = true;
					this.bCheck = true;
					this.doSetupStage();
					this.doPlayItem();
				}
			}
		}

		/// <summary>
		/// Score = correct / (correct + incorrect) * 100, computed in double. For example, 7
		/// correct and 2 incorrect gives 77.77..., shown as "77.8%", which falls in the 75 to 80
		/// praise band. With no graded words the division is 0/0, which gives NaN, so the result is
		/// forced to 0. The counters are not reset here; pbDone_MouseDown does that.
		/// </summary>
		private void doEnd() {
			this.dFinal = this.iIncorrect + this.iCorrect;
			this.dFinal = this.iCorrect / this.dFinal;
			this.dFinal = this.dFinal * 100;
			if (this.iIncorrect == 0 && this.iCorrect == 0) {
				this.dFinal = 0;
			}
			//show results
			if (this.dFinal >= 90) {
				this.pbPraise.Image = this.ilPraise.Images[0];
			}
			if (this.dFinal >= 80 && this.dFinal < 90) {
				this.pbPraise.Image = this.ilPraise.Images[1];
			}
			if (this.dFinal >= 75 && this.dFinal < 80) {
				this.pbPraise.Image = this.ilPraise.Images[2];
			}
			if (this.dFinal < 75) {
				this.pbPraise.Image = this.ilPraise.Images[3];
			}
			this.lblCorrect.Text = System.Convert.ToString(System.Math.Round(this.dFinal, 1)) + "%";
			// Starts the results animation at stage 1 with the bar at zero height. The stats panel
			// is moved over the game panel at (0, 27).
			this.timer2.Enabled = true;
			this.iFinalMode = 1;
			this.lblCorrect.Visible = false;
			this.pbCorrect.Height = 0;
			this.pbTheBar.Visible = false;
			this.pnlStats.Left = 0;
			this.pnlStats.Top = 27;
			this.pnlStats.Visible = true;
			this.pbPlay.Visible = false;
			this.pbCheck.Visible = false;
			this.bCheck = false;
			this.bRunning = false;
			this.pbStop.Visible = false;
			this.iSubscript = 1;
		}

		/// <summary>
		/// Staged results animation. Each stage sets the interval for the ticks that follow it.
		/// Stage 1 shows frame 0 for seven ticks, then frames 1 to 4 at 50 ms apart. Stage 2 draws
		/// the score bar in one tick. Stage 3 toggles the praise image every 500 ms until Done
		/// stops the timer.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e) {
			switch (this.iFinalMode) {
				case 1:
					this.timer2.Interval = 50;
					switch (this.iTicker)
					{
						case 0: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 1;break;
						case 1: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 2;break;
						case 2: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 3;break;
						case 3: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 4;break;
						case 4: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 5;break;
						case 5: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 6;break;
						case 6: this.pbAnimation.Image = this.iLWinbee.Images[0]; this.iTicker = 7;break;
						case 7: this.pbAnimation.Image = this.iLWinbee.Images[1]; this.iTicker = 8;break;
						case 8: this.pbAnimation.Image = this.iLWinbee.Images[2]; this.iTicker = 9;break;
						case 9: this.pbAnimation.Image = this.iLWinbee.Images[3]; this.iTicker = 10;break;
						case 10: this.pbAnimation.Image = this.iLWinbee.Images[4];this.iFinalMode = 2; this.iTicker = 0;break;
					}
					break;
				case 2:
					this.timer2.Interval = 40;
					this.iFinalMode = 3;
					this.pbTheBar.Visible = true;
					this.pbCorrect.Visible = true;
					// The bar grows one pixel per percentage point up from y = 197, so 100% gives
					// a 100-pixel bar. The marker image rides 4 pixels above its top. Refresh on
					// each step makes the growth visible within this single tick. A score of 1 or
					// less leaves the bar at the zero height set by doEnd.
					if (this.dFinal > 1) {
						for (int x = 0; x <= System.Math.Round(this.dFinal); x++) {
							this.pbCorrect.Height = x;
							this.pbCorrect.Top = 197 - x;
							this.pbCorrect.Refresh();
							this.pbTheBar.Top = 197-x-4;
							this.pbTheBar.Refresh();
						}
						if (this.dFinal == 100) {
							this.doBell();
						}
					}					
					this.lblCorrect.Top = this.pbCorrect.Top;
					this.lblCorrect.Visible = true;
					break;
				case 3:
					this.timer2.Interval = 500;
					if (this.pbPraise.Visible) {
						this.pbPraise.Visible = false;
					}else  {
						this.pbPraise.Visible = true;
					}
					break;

			}
		}

		/// <summary>
		/// Closes the results and resets the counters, so the next lesson is scored from zero. The
		/// marker and the mascot frame are also put back to their starting state.
		/// </summary>
		private void pbDone_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.timer2.Enabled = false;
			this.pnlStats.Visible = false;
			this.iCorrect = 0;
			this.iIncorrect = 0;
			this.lblHelper.Text = "Select a lesson...";
			this.pnlWord.Visible = false;
			this.pbRedBar.Visible = false;
			this.pbTheBar.Top = 190;
			this.pbAnimation.Image = this.iLWinbee.Images[0];
			this.lblCorrect.Visible = false;
		}

		/// <summary>
		/// Asks for confirmation. A Yes ends the lesson at once and scores only the words graded so
		/// far.
		/// </summary>
		private void pbStop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			System.Windows.Forms.DialogResult sAnswer = System.Windows.Forms.MessageBox.Show("Quit this lesson?", " Quit Lesson", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			if (sAnswer.ToString() == "Yes") {
				this.doEnd();
			}
		}
	}
}
