using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace quasaRen
{
    internal class Helpers
    {
        [Flags]
        public enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,  /* play synchronously (default) */
            SND_ASYNC = 0x0001,  /* play asynchronously */
            SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS = 0x00010000, /* name is a registry alias */
            /// <summary>
            /// This value contains the SND_ALIAS bit, and SND_RESOURCE contains the SND_MEMORY bit,
            /// so testing flags by single bit matches both.
            /// </summary>
            SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004  /* name is resource name or atom */
        }

        /// <summary>
        /// Plays a sound from an executable resource.
        /// </summary>
        /// <param name="szSound">Identifier of the sound resource. This parameter can be null if the SND_PURGE flag is specified.</param>
        /// <param name="hMod">Handle of the executable file whose image contains the specified sound resource. This parameter is used only if the SND_RESOURCE flag is specified.</param>
        /// <param name="flags">Sound play option flags.</param>
        /// <returns>Returns true if the sound was played, and false otherwise.</returns>
        [DllImport("coredll", SetLastError = false)]
        public static extern bool PlaySound(String szSound, IntPtr hMod, PlaySoundFlags flags);

    }
    public class Sound
    {
        public static void Play(string strFileName)
        {
            // Without SND_ASYNC this call blocks until playback ends, and SND_NOSTOP leaves any
            // sound already playing uninterrupted. The returned success flag is ignored.
            Helpers.PlaySound(strFileName, IntPtr.Zero, Helpers.PlaySoundFlags.SND_NOSTOP | Helpers.PlaySoundFlags.SND_FILENAME);

        }
    }

    public class soundThread
    {
        string sAudioDirectory, sWordFile;

        public void setPath(string sAudioDirectory, string sWordFile)
        {
            this.sAudioDirectory = sAudioDirectory;
            this.sWordFile = sWordFile;
        }

        public void run()
        {
            // The 500 ms sleep blocks the calling thread, so run, cheer and boo belong on a worker
            // thread, not the UI thread.
            System.Threading.Thread.Sleep(500);

            // Intro and word play one after the other because each Play call blocks. Swapping
            // these calls reverses the spoken order.
            Sound.Play(sAudioDirectory + "\\intro.wav");

            // sWordFile is appended with no separator, unlike the intro path, so it must begin with
            // its own backslash.
            Sound.Play(sAudioDirectory + sWordFile);


        }
        /// <summary>
        /// Plays whichever file setPath last stored in sWordFile, so the caller sets the feedback file
        /// first.
        /// </summary>
        public void cheer()
        {
            System.Threading.Thread.Sleep(500);
            Sound.Play(sAudioDirectory + sWordFile);

        }

        public void boo()
        {
            System.Threading.Thread.Sleep(500);
            Sound.Play(sAudioDirectory + sWordFile);

        }

    }
}
