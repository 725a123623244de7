/*
 * Tests the spelling form by calling its private event handlers and fields through reflection,
 * just as its controls would, on a form that SetUp shows fresh for each test next to an empty
 * temporary folder. OpenLesson writes a lesson file there and loads it through the disk button's
 * dialog. Answer clicks a named button on each modal box an action opens, and Sounds collects the
 * sound files the form asks for while an action runs. Most tests start a lesson with Check, type
 * letters by tapping keyboard coordinates, grade with Check again, and then read the labels,
 * positions and counters.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace quasaRen.Tests {
	/// <summary>
	/// The jobs of the spelling program, driven through Form1's own handlers as its controls call them.
	/// </summary>
	[TestFixture]
	public class Form1Tests {
		/// <summary>
		/// Every member reached by reflection is a private instance member of Form1, so one set of
		/// flags serves Field, Call and the field writes in the score tests.
		/// </summary>
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		private Form1 form;
		private string sDir;

		[SetUp]
		public void SetUp() {
			// A random folder name keeps each test's lesson file and sound log apart from other
			// runs, and TearDown deletes the whole folder.
			this.sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(this.sDir);
			this.form = new Form1();
			// The form is shown so that its controls report the Visible state the tests assert on.
			this.form.Show();
		}

		[TearDown]
		public void TearDown() {
			this.form.Dispose();
			Directory.Delete(this.sDir, true);
		}

		private object Field(string sName) {
			return typeof(Form1).GetField(sName, Private).GetValue(this.form);
		}

		private Control Ctl(string sName) {
			return (Control)this.Field(sName);
		}

		private void Call(string sName, params object[] args) {
			typeof(Form1).GetMethod(sName, Private).Invoke(this.form, args);
		}

		/// <summary>
		/// Raises a mouse handler as its control's event does, at (x, y) in the control.
		/// </summary>
		private void Tap(string sHandler, string sControl, int x, int y) {
			// The handlers take the control itself as sender, so the control field is fetched and
			// passed in with a left click at (x, y).
			this.Call(sHandler, this.Field(sControl), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		/// <summary>
		/// Taps each letter's key on the keyboard picture, pressing and releasing it.
		/// </summary>
		private void Type(string sLetters) {
			foreach (char c in sLetters) {
				int i = c - 'a';
				// The keys sit in rows of nine, 23 pixels apart across and 22 down, and each tap
				// lands near a key's top left; 'c' is index 2, so it is tapped at (58, 10), and
				// 'j' is index 9, so it starts the second row at (12, 32).
				this.Tap("pbKeyboard_MouseDown", "pbKeyboard", i % 9 * 23 + 12, i / 9 * 22 + 10);
				// Releasing the key hides the pressed-key picture again, as the keyboard test
				// checks.
				this.Tap("pbKeyboard_MouseUp", "pbKeyboard", 0, 0);
			}
		}

		/// <summary>
		/// Runs an action that opens modal boxes, pressing sButton on each; returns their captions.
		/// </summary>
		private ArrayList Answer(string sButton, ThreadStart action) {
			ArrayList seen = new ArrayList();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			// The action runs on this same thread and blocks inside the modal box's own message
			// loop, which still delivers this timer's ticks. Each tick records the caption of
			// every open form other than Form1, so a box that stays open across several ticks is
			// recorded more than once.
			timer.Tick += delegate {
				foreach (Form box in new ArrayList(Application.OpenForms)) {
					if (box is Form1) continue;
					seen.Add(box.Text);
					foreach (Control c in box.Controls) {
						if (c is Button && c.Text == sButton) ((Button)c).PerformClick();
					}
				}
			};
			timer.Start();
			action();
			// Disposing stops the timer, so later ticks cannot click boxes opened after the action
			// has returned.
			timer.Dispose();
			return seen;
		}

		[DllImport("libc")] private static extern int dup(int fd);
		[DllImport("libc")] private static extern int dup2(int fd, int fd2);
		[DllImport("libc")] private static extern int open(string path, int flags, int mode);
		[DllImport("libc")] private static extern int close(int fd);

		/// <summary>
		/// The sound files asked for while an action runs and its sound thread ends: the sound
		/// stand-in names each on standard error, which is led into a file meanwhile.
		/// </summary>
		private string Sounds(ThreadStart action) {
			string sLog = Path.Combine(this.sDir, "sounds.log");
			// The saved copy of descriptor 2 is what lets the finally block put standard error
			// back, even if the action throws.
			int saved = dup(2);
			int fd = open(sLog, 0x241, 420); // O_WRONLY | O_CREAT | O_TRUNC, mode 0644
			dup2(fd, 2);
			// Once dup2 has made descriptor 2 point at the log, the descriptor returned by open is
			// no longer needed.
			close(fd);
			try {
				action();
				Thread.Sleep(1000);
			} finally {
				dup2(saved, 2);
				close(saved);
			}
			// The log is read only after standard error is restored, so the file is no longer
			// being written to.
			return File.ReadAllText(sLog);
		}

		/// <summary>
		/// Writes a lesson of the given words and opens it in the disk button's dialog.
		/// </summary>
		private void OpenLesson(params string[] sWords) {
			string sFile = Path.Combine(this.sDir, "lesson.hsp");
			ArrayList lines = new ArrayList();
			lines.Add("<lesson>");
			// Each item is the word as given, a bar, and a file name built from the trimmed word,
			// so " owl " becomes " owl |\owl.wav".
			foreach (string s in sWords) lines.Add("<item>" + s + "|\\" + s.Trim() + ".wav</item>");
			lines.Add("</lesson>");
			File.WriteAllLines(sFile, (string[])lines.ToArray(typeof(string)));
			((OpenFileDialog)this.Field("openFileDialog")).FileName = sFile;
			// The file name is set beforehand, so the Open button accepts it without any typing.
			this.Answer("Open", delegate { this.Tap("pbDisk_OnMouseDown", "pbDisk", 0, 0); });
		}

		/// <summary>
		/// The path under which the sound stand-in names a file of this lesson's audio folder.
		/// </summary>
		private string Audio(string sFile) {
			return this.sDir + "/audio//" + sFile;
		}

		private void AssertSaidInOrder(string sSounds, string sFirst, string sThen) {
			int iFirst = sSounds.IndexOf(this.Audio(sFirst));
			// The string passes only if the first file is named and the second file turns up after
			// it; on failure, the whole log is printed.
			Assert.That(iFirst >= 0 && sSounds.IndexOf(this.Audio(sThen)) > iFirst, sSounds);
		}

		private void Check() {
			this.Tap("pbCheck_MouseDown", "pbCheck", 0, 0);
		}

		private string Slots() {
			string s = "";
			// Each of the five letter slots is followed by a bar, so a three-letter word with
			// blank slots shows as "*|*|*|||".
			for (int x = 1; x <= 5; x++) s += this.Ctl("lbl" + x).Text + "|";
			return s;
		}

		[Test]
		public void Start_SplashCoversTheFormUntilTimer1Ticks() {
			Assert.AreEqual(8, ((ImageList)this.Field("ilIcons")).Images.Count);
			Assert.AreEqual(4, ((ImageList)this.Field("ilPraise")).Images.Count);
			Assert.AreEqual(5, ((ImageList)this.Field("iLWinbee")).Images.Count);
			Assert.AreEqual(new Point(0, 0), this.Ctl("pbSplash").Location);
			Assert.IsTrue(this.Ctl("pbSplash").Visible);
			System.Windows.Forms.Timer timer1 = (System.Windows.Forms.Timer)this.Field("timer1");
			Assert.IsTrue(timer1.Enabled);
			Assert.AreEqual(4000, timer1.Interval);
			// Calling the handler directly stands in for waiting the 4000 ms interval checked
			// above.
			this.Call("timer1_Tick", timer1, EventArgs.Empty);
			Assert.IsFalse(this.Ctl("pbSplash").Visible);
			Assert.IsFalse(timer1.Enabled);
			Assert.AreEqual("Select a lesson...", this.Ctl("lblHelper").Text);
		}

		[Test]
		public void OpenLesson_StoresItemsAndAudioFolder() {
			this.OpenLesson("cat", "dog");
			string[] sItems = (string[])this.Field("sItems");
			// The two words fill slots 1 and 2, and slot 3 is left empty.
			Assert.AreEqual(new string[] {"cat|\\cat.wav", "dog|\\dog.wav", ""}, new string[] {sItems[1], sItems[2], sItems[3]});
			Assert.AreEqual(this.sDir + Path.DirectorySeparatorChar + "audio\\", this.Field("sAudioDirectory"));
			Assert.IsTrue(this.Ctl("pbCheck").Visible);
			Assert.IsTrue(this.Ctl("pbStop").Visible);
			Assert.AreEqual("Ready...", this.Ctl("lblHelper").Text);
			this.Check();
			// Cancelling the disk dialog in the middle of a lesson must leave the lesson's helper
			// text unchanged.
			this.Answer("Cancel", delegate { this.Tap("pbDisk_OnMouseDown", "pbDisk", 0, 0); });
			Assert.AreEqual("Listen carefully...", this.Ctl("lblHelper").Text);
		}

		[Test]
		public void OpenLesson_EmptyFileShowsItsErrorInABox() {
			string sFile = Path.Combine(this.sDir, "empty.hsp");
			File.WriteAllText(sFile, "");
			ArrayList seen = this.Answer("OK", delegate { this.Call("openLessonFile", sFile); });
			Assert.AreEqual(1, seen.Count);
		}

		[Test]
		public void OpenLesson_AShorterLessonEndsAtItsOwnLastWord() {
			this.OpenLesson("cat", "dog", "owl");
			// Loading a one-word lesson after a three-word one must not keep the old second and
			// third words, so grading "cat" ends the lesson at once.
			this.OpenLesson("cat");
			this.Check();
			this.Type("cat");
			this.Check();
			Assert.AreEqual(0, this.Ctl("pnlStats").Left);
			Assert.AreEqual("100%", this.Ctl("lblCorrect").Text);
		}

		[Test]
		public void Check_StartsTheLessonWithTheTrimmedWordAndSaysIt() {
			this.OpenLesson(" owl ");
			string sSounds = this.Sounds(delegate { this.Check(); });
			Assert.AreEqual(3, this.Field("iWordLength"));
			Assert.AreEqual("*|*|*|||", this.Slots());
			Assert.AreEqual("Listen carefully...", this.Ctl("lblHelper").Text);
			Assert.IsTrue(this.Ctl("pbPlay").Visible);
			this.AssertSaidInOrder(sSounds, "intro.wav", "owl.wav");
		}

		[Test]
		public void Play_SaysTheWordAgain() {
			this.OpenLesson("owl");
			this.Check();
			Thread.Sleep(1000);
			string sSounds = this.Sounds(delegate { this.Tap("pbPlay_MouseUp", "pbPlay", 0, 0); });
			this.AssertSaidInOrder(sSounds, "intro.wav", "owl.wav");
		}

		[Test]
		public void Keyboard_WritesTheLetterAndStepsTheCursor() {
			this.OpenLesson("cat");
			this.Check();
			// X = 50 falls on the third key of the top row, 'c', so the letter goes into slot 1
			// and the cursor moves to slot 2.
			this.Tap("pbKeyboard_MouseDown", "pbKeyboard", 50, 10);
			Assert.AreEqual("c|*|*|||", this.Slots());
			Assert.AreEqual(2, this.Field("iWordPosition"));
			Assert.IsTrue(this.Ctl("pbLeft").Visible);
			Assert.AreEqual(new Point(62, 160), this.Ctl("pbLeft").Location);
			this.Tap("pbKeyboard_MouseUp", "pbKeyboard", 50, 10);
			Assert.IsFalse(this.Ctl("pbLeft").Visible);
		}

		/// <summary>
		/// 'a' covers x up to 23 and 'b' starts at 25, so x = 24 is the gap between them. Y = 0
		/// lies above the top row, and (196, 54) and (12, 76) fall past the last letter key.
		/// </summary>
		[TestCase(1, 1, "a")]
		[TestCase(23, 21, "a")]
		[TestCase(24, 10, "*")]
		[TestCase(25, 10, "b")]
		[TestCase(207, 10, "i")]
		[TestCase(12, 0, "*")]
		[TestCase(12, 22, "j")]
		[TestCase(12, 65, "s")]
		[TestCase(196, 54, "*")]
		[TestCase(12, 76, "*")]
		public void Keyboard_HitAreas(int x, int y, string sSlot1) {
			this.OpenLesson("cat");
			this.Check();
			this.Tap("pbKeyboard_MouseDown", "pbKeyboard", x, y);
			Assert.AreEqual(sSlot1, this.Ctl("lbl1").Text);
		}

		[Test]
		public void Keyboard_CursorStopsAtSlot1AndAtTheLastLetter() {
			this.OpenLesson("cat");
			this.Check();
			// This key, on the row below the letters, tries to move the cursor left from slot 1,
			// so both the position and the word panel stay where they are.
			this.Tap("pbKeyboard_MouseDown", "pbKeyboard", 196, 76);
			Assert.AreEqual(1, this.Field("iWordPosition"));
			Assert.AreEqual(103, this.Ctl("pnlWord").Left);
			for (int i = 0; i < 3; i++) this.Tap("pbKeyboard_MouseDown", "pbKeyboard", 173, 76);
			Assert.AreEqual(3, this.Field("iWordPosition"));
			// Each step right shifts the word panel 22 pixels to the left: from 103 to 59 over two
			// steps.
			Assert.AreEqual(59, this.Ctl("pnlWord").Left);
			this.Type("xy");
			// At the last letter the cursor does not advance, so 'y' overwrites the 'x' that was
			// just written in slot 3.
			Assert.AreEqual("*|*|y|||", this.Slots());
			Assert.AreEqual(3, this.Field("iWordPosition"));
		}

		[Test]
		public void Check_GradesInAnyCaseThenLoadsTheNextWord() {
			// "Cat" typed as "cat" counts as correct, which shows that grading ignores case.
			this.OpenLesson("Cat", "dog");
			this.Check();
			this.Type("cat");
			StringAssert.Contains(this.Audio("right.wav"), this.Sounds(delegate { this.Check(); }));
			Assert.AreEqual("Correct! ", this.Ctl("lblHelper").Text);
			Assert.AreEqual(1, this.Field("iCorrect"));
			Assert.IsFalse(this.Ctl("pbPlay").Visible);
			// The Check after grading loads the next word and clears the slots.
			this.Check();
			Assert.AreEqual("*|*|*|||", this.Slots());
			Assert.AreEqual("d", ((string[])this.Field("sWord"))[0]);
			this.Type("dgo");
			StringAssert.Contains(this.Audio("wrong.wav"), this.Sounds(delegate { this.Check(); }));
			Assert.AreEqual("Incorrect: spell it dog...", this.Ctl("lblHelper").Text);
			Assert.AreEqual(1, this.Field("iIncorrect"));
			Assert.AreEqual(0, this.Ctl("pnlStats").Left);
		}

		[Test]
		public void Check_ALessonOf49WordsEndsAtItsLastWord() {
			string[] sWords = new string[49];
			for (int i = 0; i < 49; i++) sWords[i] = "cat";
			this.OpenLesson(sWords);
			this.Check();
			// Nothing is typed, so each pass grades the current word as wrong and then loads the
			// next one; the Check after the loop grades word 49.
			for (int i = 1; i < 49; i++) {
				this.Check();
				this.Check();
			}
			this.Check();
			Assert.AreEqual(0, this.Ctl("pnlStats").Left);
		}

		[Test]
		public void Results_GrowTheBarRingTheBellAndDoneResets() {
			this.OpenLesson("cat");
			this.Check();
			this.Type("cat");
			this.Check();
			Assert.AreEqual("100%", this.Ctl("lblCorrect").Text);
			Assert.AreEqual(new Point(0, 27), this.Ctl("pnlStats").Location);
			System.Windows.Forms.Timer timer2 = (System.Windows.Forms.Timer)this.Field("timer2");
			// The bar grows over eleven ticks, and the twelfth tick rings the bell, by which time
			// a score of 100% has reached a height of 100.
			for (int i = 0; i < 11; i++) this.Call("timer2_Tick", timer2, EventArgs.Empty);
			StringAssert.Contains(this.Audio("bell.wav"), this.Sounds(delegate { this.Call("timer2_Tick", timer2, EventArgs.Empty); }));
			Assert.AreEqual(100, this.Ctl("pbCorrect").Height);
			Assert.AreEqual(97, this.Ctl("pbCorrect").Top);
			Assert.IsTrue(this.Ctl("lblCorrect").Visible);
			bool bPraise = this.Ctl("pbPraise").Visible;
			// Once the bar is full, each further tick flips the praise picture between shown and
			// hidden.
			this.Call("timer2_Tick", timer2, EventArgs.Empty);
			Assert.AreEqual(!bPraise, this.Ctl("pbPraise").Visible);
			this.Tap("pbDone_MouseDown", "pbDone", 0, 0);
			Assert.IsFalse(this.Ctl("pnlStats").Visible);
			Assert.IsFalse(timer2.Enabled);
			Assert.AreEqual(0, this.Field("iCorrect"));
			Assert.AreEqual("Select a lesson...", this.Ctl("lblHelper").Text);
		}

		[TestCase(9, 1, "90%", 0)]
		[TestCase(8, 2, "80%", 1)]
		[TestCase(3, 1, "75%", 2)]
		[TestCase(7, 3, "70%", 3)]
		[TestCase(0, 0, "0%", 3)]
		public void Results_ScoreAndPraiseBand(int iCorrect, int iIncorrect, string sScore, int iPraise) {
			ImageList ilPraise = (ImageList)this.Field("ilPraise");
			// Solid-colour pictures replace the praise art, so the band that doEnd picks can be
			// read from a single pixel.
			ilPraise.Images.Clear();
			Color[] colors = {Color.Red, Color.Lime, Color.Blue, Color.Black};
			foreach (Color color in colors) {
				Bitmap art = new Bitmap(16, 16);
				Graphics.FromImage(art).Clear(color);
				ilPraise.Images.Add(art);
			}
			typeof(Form1).GetField("iCorrect", Private).SetValue(this.form, iCorrect);
			typeof(Form1).GetField("iIncorrect", Private).SetValue(this.form, iIncorrect);
			// Both counts are set directly, so doEnd scores them without a lesson being played: 3
			// right and 1 wrong gives 75% and the third picture, and 0 and 0 gives "0%" and the
			// last picture.
			this.Call("doEnd");
			Assert.AreEqual(sScore, this.Ctl("lblCorrect").Text);
			Color shown = ((Bitmap)((PictureBox)this.Ctl("pbPraise")).Image).GetPixel(0, 0);
			Assert.AreEqual(colors[iPraise].ToArgb(), shown.ToArgb());
		}

		[Test]
		public void Stop_AsksAndOnlyYesShowsTheResults() {
			this.OpenLesson("cat");
			this.Check();
			ArrayList seen = this.Answer("No", delegate { this.Tap("pbStop_MouseDown", "pbStop", 0, 0); });
			Assert.AreEqual(" Quit Lesson", seen[0]);
			// Answering No leaves the results panel at its off-form left of 502.
			Assert.AreEqual(502, this.Ctl("pnlStats").Left);
			this.Answer("Yes", delegate { this.Tap("pbStop_MouseDown", "pbStop", 0, 0); });
			Assert.AreEqual(0, this.Ctl("pnlStats").Left);
			Assert.AreEqual("0%", this.Ctl("lblCorrect").Text);
		}

		[Test, Timeout(20000)]
		public void Exit_EndsMain() {
			EventHandler exit = null;
			// Main runs its own message loop with a new Form1. On the first idle moment the
			// handler unhooks itself, aims this.form at the form Main showed, and taps its exit
			// button, so Main returns, and the Timeout fails the test if it never does.
			exit = delegate {
				Application.Idle -= exit;
				foreach (Form shown in new ArrayList(Application.OpenForms)) {
					if (shown != this.form) {
						this.form = (Form1)shown;
						this.Tap("pbExit_OnMouseUp", "pbExit", 0, 0);
					}
				}
			};
			Application.Idle += exit;
			typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			// This.form now holds the form from Main, and TearDown disposes that one.
			Assert.IsFalse(this.form.Visible);
		}
	}
}
