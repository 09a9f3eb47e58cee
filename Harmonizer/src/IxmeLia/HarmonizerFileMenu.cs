/*
 * Saves and loads the Harmonizer form's session data and moves audio in and out of it. Saving
 * writes an indented UTF-8 XML file with one Run_n element per run. Wave import first tries
 * DirectSound and falls back to a raw RIFF parser. Legacy .hr2 files are read as a fixed binary
 * sequence. History exports as comma-separated text, and the current run's samples export as a
 * 16-bit mono PCM wave. The methods share form state: Num is the index of the last run, so per-run
 * arrays are used at indices 0 through Num; imported audio lands in SP[Num]; Modified flags
 * unsaved work; and QuickFileCurrentNumber counts numbered quick-save log files.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using Microsoft.Win32;
using System.IO;

namespace IxmeLia
{
    public partial class Harmonizer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the whole session; SaveAs 1 forces the file dialog, and Quick 1 builds a numbered
        /// name in the data directory instead. The guards run in order: CheckCopyProtection, then
        /// playback, then recording, then the quick-name check; any one of them can stop the save
        /// before a file is touched.
        /// </summary>
        private void FileSave(string fname, int SaveAs, int Quick)
        {
            int i;
            // Set to 1 only when the quick name was actually built; the counter, recording
            // shutdown and message wording after the write all branch on it.
            int Quicky = 0;

            // A nonzero result stops the save silently; nothing is written and the message line is
            // left as it was.
            if(CheckCopyProtection() != 0)
            {
                return;
            }

            // Clears the message line so any error set below is the only one shown.
            ErrorMessage("");

            // Disable the saving of files when playback is active.
            if(Playing != 0)
            {
                ErrorMessage("SAVE ERROR: Save is disabled during playback.");
                return;
            }

            // Disable the save function during recording unless
            // the program is set up for quick saving.
            if(Recording != 0)
            {
                // Recording blocks saving only while QuickRecordOn is 0; with quick recording on,
                // ordinary and quick saves both go ahead mid-recording.
                if(HP.QuickRecordOn == 0)
                {
                    ErrorMessage("SAVE ERROR: Save is disabled during recording.");
                    return;
                }
            }

            // Handle quick file saving.
            if(Quick == 1)
            {
                if(HP.QuickFileName.Length < 1)
                {
                    ErrorMessage("QUICKSAVE ERROR: You must specify a filename in the preferences form.");
                    return;
                }
                // Always true here, because an empty quick name has already returned above.
                if(HP.QuickFileName.Length > 0)
                {
                    // The name is directory, backslash, quick name, current number and ".hr4"; a
                    // quick name "Log" with current number 7 gives "...\Log7.hr4".
                    fname = PP.DataDirectory + @"\" + HP.QuickFileName + QuickFileCurrentNumber.ToString() + ".hr4";
                    Quicky = 1;
                }
            }

            // An empty fname also triggers the dialog, so a first save with no current file
            // behaves like Save As.
            if((SaveAs == 1) || (fname == ""))
            {
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.Title = "Harmonizer - Save File";
                dlg.Filter = "Harmonizer 4 files (*.hr4)|*.hr4|All files (*.*)|*.*";
                dlg.FilterIndex = 0;
                dlg.RestoreDirectory = true;
                dlg.InitialDirectory = CurrentDirectory;
                dlg.FileName = "";
                // The dialog's own overwrite prompt is off because the check below asks instead,
                // and that check is skipped for quick saves.
                dlg.OverwritePrompt = false;
                if(dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fname = dlg.FileName;
            }

            // Quick saves overwrite an existing numbered file without asking, so repeated logging
            // never blocks on a prompt.
            if(Quick == 0)
            {
                if(File.Exists(fname))
                {
                    if(MessageBox.Show("This filename [" + fname + "] already exists.", "Do you want to overwrite this file?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            XmlTextWriter FileOut;
            try
            {
                // Only creating the writer is guarded; a path that cannot be created reports an
                // error and leaves Modified unchanged.
                FileOut = new XmlTextWriter(fname, System.Text.Encoding.UTF8);
            }
            catch
            {
                ErrorMessage("FILE SAVE ERROR: The file [" + fname + "] could not be saved.");
                return;
            }

            FileOut.Formatting = Formatting.Indented;
            // Elements are written with empty prefix and namespace, so the file carries no
            // namespace declarations.
            FileOut.Namespaces = false;

            FileOut.WriteStartDocument();

            // The root holds the HP and BF sections once, followed by one Run element per run.
            FileOut.WriteStartElement("", "HarmonizerDataFile", "");
            HP.FileWrite(FileOut);
            BF.FileWrite(FileOut);
            // The bound is inclusive because Num is the last used index: Num = 2 writes Run_1,
            // Run_2 and Run_3.
            for (i = 0; i <= Num; i++)
            {
                // "{0:D}" formats the one-based run number without padding, e.g. Run_10 rather
                // than Run_010.
                FileOut.WriteStartElement("", "Run_" + String.Format("{0:D}", i + 1), "");
                // Within each Run element the sections always appear in this order: MP, Machine,
                // Holder, Tool, Material, CP, SP.
                MP[i].FileWrite(FileOut);
                Machine[i].FileWrite(FileOut);
                Holder[i].FileWrite(FileOut);
                Tool[i].FileWrite(FileOut);
                Material[i].FileWrite(FileOut);
                CP[i].FileWrite(FileOut);
                SP[i].FileWrite(FileOut);
                FileOut.WriteEndElement();
            }


            FileOut.WriteEndElement();
            FileOut.Flush();
            FileOut.Close();

            if(Quicky == 1)
            {
                // Advance the file number count.
                QuickFileNumberSet(QuickFileCurrentNumber + 1);

                // Compute the end of the file range.
                int QuickFileTotal = (int)((HP.QuickFileDuration + HP.QuickFileSeconds - 0.001) / HP.QuickFileSeconds);

                // Determine if we have saved enough files.
                if(QuickFileCurrentNumber - QuickFileStartNumber >= QuickFileTotal)
                {
                    // The total is the ceiling of duration over seconds per file. For example, 60
                    // and 10 give 69.999/10, truncated to 6, while 65 and 10 give 7; the 0.001
                    // stops an exact multiple from counting one extra file. Starting from number
                    // 0, the sixth save advances the number to 6 and quick recording switches off.
                    HP.QuickRecordOn = 0;
                }

                ScreenUpdate(0,0);
            }

            if(Quicky == 0)
            {
                // Only ordinary saves update the recent list, the working directory and FileName;
                // quick saves leave FileName pointing at the last normally saved or opened file.
                UpdateRecentFiles(1, fname);
                CurrentDirectory = Path.GetDirectoryName(fname);
                ErrorMessage("FILE SAVED: The file [" + fname + "] was saved.");
                FileName = fname;
            }
            else
            {
                // i is reused as the count of quick files saved since the start number; the
                // counter was already advanced, so the first save reports "File 1".
                i = QuickFileCurrentNumber - QuickFileStartNumber;
                int QuickFileTotal = (int)((HP.QuickFileDuration + HP.QuickFileSeconds - 0.001) / HP.QuickFileSeconds);
                // With looping off the message shows "File i of total"; with looping on there is
                // no fixed end, so only the index is shown.
                if(HP.RecordLooping == 0)
                {
                    ErrorMessage("FILE SAVED: The file [" + fname + "] was saved.  File " + i.ToString() + " of " + QuickFileTotal.ToString() + ".");
                }
                else
                {
                    ErrorMessage("FILE SAVED: The file [" + fname + "] was saved.  File " + i.ToString() + ".");
                }
            }
            // Cleared on both the quick and ordinary paths once the file has been closed.
            Modified = 0;
        }

        /// <summary>
        /// Asks whether to save unsaved changes and returns 1 for Cancel and for Yes (after calling
        /// FileSave), and 0 for No; the callers shown return without opening anything when it
        /// returns 1.
        /// </summary>
        private int FileModified()
        {
            DialogResult dlg_result;
            int DoIt;

            DoIt = 0;
            dlg_result = MessageBox.Show("Do you want to save your changes?", "Warning: The current file has been modified since it was last saved.", MessageBoxButtons.YesNoCancel);
            if(dlg_result == DialogResult.No) DoIt = 0;
            if(dlg_result == DialogResult.Cancel) DoIt = 1;
            if(dlg_result == DialogResult.Yes)
            {
                // SaveAs is 1, so the save dialog appears even when a current FileName exists;
                // cancelling that dialog still makes this method return 1.
                FileSave(FileName, 1, 0);
                DoIt = 1;
            }
            return(DoIt);
        }

        private void menuRecent_Click(object sender, System.EventArgs e)
        {
            // The recent-file menu items carry the full stored path as their text, so that text is
            // passed straight to FileOpen.
            MenuItem m = (MenuItem)sender;

            if(Modified == 1)
            {
                if(FileModified() == 1)
                {
                    return;
                }
            }
            FileOpen(m.Text, 0);
        }

        /// <summary>
        /// Type 1 moves fname to the front of the five-entry recent list and updates the title; any
        /// Type then rebuilds the five menu items. j finds an existing entry, or defaults to slot 4
        /// so the oldest entry drops off. For example, [A,B,C,D,E] plus C becomes [C,A,B,D,E],
        /// while [A,B,C,D,E] plus F becomes [F,A,B,C,D].
        /// </summary>
        private void UpdateRecentFiles(int Type, string fname)
        {
            int i;

            if(Type == 1)
            {
                // An empty name never enters the list, and this return also skips the menu refresh
                // below.
                if (fname == "") return;

                int j = 4;
                for (i = 0; i < 5; i++)
                {
                    if(fname == PP.RecentFile[i]) j = i;
                }
                for (i = j; i > 0; i--)
                {
                    PP.RecentFile[i] = PP.RecentFile[i - 1];
                }
                PP.RecentFile[0] = fname;
                FileName = fname;
                // The window title shows the current file name and the session description.
                this.Text = "Harmonizer 2018 [" + FileName + "] - " + HP.Description;
            }

            // Each menu item mirrors one list slot in order; an empty slot hides its item so no
            // blank entries appear.
            menuRecent1.Text = PP.RecentFile[0];
            if(PP.RecentFile[0] == "")
            {
                menuRecent1.Visible = false;
            }
            else
            {
                menuRecent1.Visible = true;
            }

            menuRecent2.Text = PP.RecentFile[1];
            if(PP.RecentFile[1] == "")
            {
                menuRecent2.Visible = false;
            }
            else
            {
                menuRecent2.Visible = true;
            }

            menuRecent3.Text = PP.RecentFile[2];
            if (PP.RecentFile[2] == "")
            {
                menuRecent3.Visible = false;
            }
            else
            {
                menuRecent3.Visible = true;
            }

            menuRecent4.Text = PP.RecentFile[3];
            if(PP.RecentFile[3] == "")
            {
                menuRecent4.Visible = false;
            }
            else
            {
                menuRecent4.Visible = true;
            }

            menuRecent5.Text = PP.RecentFile[4];
            if(PP.RecentFile[4] == "")
            {
                menuRecent5.Visible = false;
            }
            else
            {
                menuRecent5.Visible = true;
            }
        }

        private void menuOpenNextLog_Click(object sender, EventArgs e)
        {
            // Log file names are built from the quick-save name, so without one there is no file
            // to open.
            if(HP.QuickFileName.Length < 1)
            {
                ErrorMessage("ERROR: You must enter a data logging filename before opening a data log file.");
                return;
            }
            // The counter is advanced and both menu labels updated before FileOpen is called,
            // regardless of whether that file exists.
            int number = QuickFileCurrentNumber + 1;
            // This local FileName hides the form's FileName field, so the field is not changed
            // here.
            string FileName = PP.DataDirectory + @"\" + HP.QuickFileName + number.ToString() + ".hr4";
            QuickFileNumberSet(number);
            FileOpen(FileName, 0);
        }

        private void menuOpenPrevLog_Click(object sender, EventArgs e)
        {
            if(HP.QuickFileName.Length < 1)
            {
                ErrorMessage("ERROR: You must enter a data logging filename before opening a data log file.");
                return;
            }
            int number = QuickFileCurrentNumber - 1;
            // Clamped at 0, so at number 0 "previous" reopens file 0.
            if(number < 0) number = 0;
            string FileName = PP.DataDirectory + @"\" + HP.QuickFileName + number.ToString() + ".hr4";
            QuickFileNumberSet(number);
            FileOpen(FileName, 0);
        }

        /// <summary>
        /// Clamps negative numbers to 0 and keeps both menu labels one step either side of the
        /// current number. Current 5 shows NEXT 6 and PREV 4; current 0 shows PREV 0.
        /// </summary>
        private void QuickFileNumberSet(int NewNumber)
        {
            int number;

            if(NewNumber < 0) NewNumber = 0;
            QuickFileCurrentNumber = NewNumber;
            number = QuickFileCurrentNumber + 1;
            menuOpenNextLog.Text = "[Ctrl-N] Open NEXT Log File: " + number.ToString();
            number = QuickFileCurrentNumber - 1;
            if(number < 0) number = 0;
            menuOpenPrevLog.Text = "[Ctrl-P] Open PREV Log File: " + number.ToString();
        }

        /// <summary>
        /// Fallback for wave files DirectSound cannot load. It accepts only 24-bit stereo data,
        /// with optional chunks in the fixed order bext, fmt, PAD, data. It keeps the top 16 bits
        /// of each left-channel sample in SP[Num].
        /// </summary>
        private void ImportWaveRawStyle(string FileName)
        {
            int Length;
            int SampleRate;
            short Channels;
            short BitsPerSample;
            int i, sum;
            BinaryReader reader = null;

            SampleRate = 22050;
            // Channels and BitsPerSample start at 0, so a file without a fmt chunk fails the
            // 24-bit stereo test and is rejected.
            Channels = 0;
            BitsPerSample = 0;
            // The reader is created before the try so the finally block can always close it.
            reader = new BinaryReader(File.Open(FileName,FileMode.Open));
            try
            {
                string Riff = "";
                // The RIFF and WAVE tags are read only to advance the stream; their contents are
                // not compared.
                Riff += reader.ReadChar();
                Riff += reader.ReadChar();
                Riff += reader.ReadChar();
                Riff += reader.ReadChar();
                // The overall RIFF size is discarded; Length is reused for each chunk length read
                // later.
                Length = reader.ReadInt32();
                string Wav = "";
                Wav += reader.ReadChar();
                Wav += reader.ReadChar();
                Wav += reader.ReadChar();
                Wav += reader.ReadChar();
                string s1 = "";
                s1 += reader.ReadChar();
                s1 += reader.ReadChar();
                s1 += reader.ReadChar();
                s1 += reader.ReadChar();
                // Each chunk is matched only in this position; a chunk in any other order leaves
                // s1 unmatched and falls through to the import error.
                if(s1 == "bext")
                {
                    // ReadChunkLength throws EndOfStreamException for a length beyond the file,
                    // which the catch below reports as an import error.
                    Length = ReadChunkLength(reader);
                    reader.ReadBytes(Length);
                    s1 = "";
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                }
                if(s1 == "fmt ")
                {
                    // Of the fmt fields, only channel count, sample rate and bits per sample are
                    // kept; chunk size, format tag, byte rate and block align are read and
                    // dropped.
                    i = reader.ReadInt32();
                    i = reader.ReadInt16();
                    Channels = reader.ReadInt16();
                    SampleRate = (int)reader.ReadInt32();
                    i = reader.ReadInt32();
                    i = reader.ReadInt16();
                    BitsPerSample = reader.ReadInt16();
                    s1 = "";
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                }
                if(s1 == "PAD ")
                {
                    Length = ReadChunkLength(reader);
                    reader.ReadBytes(Length);
                    s1 = "";
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                    s1 += reader.ReadChar();
                }
                if(s1 == "data")
                {
                    if(BitsPerSample == 24 && Channels == 2)
                    {
                        Length = ReadChunkLength(reader);
                        // Each stereo 24-bit frame is 2 channels × 3 bytes; a 600000-byte data
                        // chunk yields 100000 samples.
                        int BytesPerSample = 6;
                        sum = Length / BytesPerSample;
                        SP[Num].SoundDataA = new short[sum];
                        SP[Num].SoundDataB = null;
                        SP[Num].SoundDataC = null;
                        SP[Num].SoundDataD = null;
                        Byte[] buffer = new Byte[6];
                        for (i = 0; i < sum; i++)
                        {
                            // Length was checked against the remaining stream, so every ReadBytes
                            // here returns a full 6-byte frame.
                            buffer = reader.ReadBytes(BytesPerSample);
                            int SampleValue = 0;
                            // Bytes 0 to 2 are the left sample, little-endian; byte 0 is dropped
                            // and bytes 1 and 2 form a signed 16-bit value. For example, 00 34 12
                            // gives 0x1234 = 4660, and 00 00 FF gives 65280 − 65536 = −256.
                            if(buffer[2] <= 127)
                            {
                                SampleValue = buffer[1] + (256 * buffer[2]);
                            }
                            else
                            {
                                SampleValue = -65536 + buffer[1] + (256 * buffer[2]);
                            }
                            SP[Num].SoundDataA[i] = (short)SampleValue;
                        }
                        SP[Num].SoundFreq = SampleRate;
                        SP[Num].SoundIndex = 0;
                        // Marks the run as holding a finished recording before the alarm and graph
                        // recalculation.
                        SP[Num].RecordingComplete = 1;
                        CalculateAllAlarms();
                        ScaleFFTGraph();
                        ScreenUpdate(1, 0);
                        GraphUpdate(1, 1);
                        // Returns before the error message below; the finally block still closes
                        // the reader.
                        return;
                    }
                }
                ErrorMessage("FILE IMPORT ERROR: Unable to import file " + FileName);
            }
            catch(EndOfStreamException)
            {
                // A file that ends mid-header or has an oversized chunk length lands here instead
                // of throwing out of the handler.
                ErrorMessage("FILE IMPORT ERROR: Unable to import file " + FileName);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Reads a 32-bit chunk length and rejects any negative value or any value larger than the
        /// bytes left. With 100 bytes remaining, a length of 200 throws EndOfStreamException so
        /// callers share one truncated-file path.
        /// </summary>
        private static int ReadChunkLength(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            if(length < 0 || length > remaining)
            {
                throw new EndOfStreamException();
            }
            return length;
        }

        /// <summary>
        /// Loads a wave file through DirectSound into SP[Num]. Supported formats are 16-bit mono,
        /// 16-bit stereo (left channel kept) and 8-bit mono (rescaled to 16 bits). If DirectSound
        /// cannot load the file, it goes to the raw parser instead.
        /// </summary>
        private void ImportWave_Click(object sender, System.EventArgs e)
        {
            int i, GoAhead;
            short SampleX = 0;
            Byte SampleY = 0;

            if(CheckCopyProtection() != 0)
            {
                return;
            }

            GoAhead = 0;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Harmonizer - Import Wave File";
            dlg.Filter = "Wave files (*.wav)|*.wav|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = CurrentDirectory;


            if(dlg.ShowDialog() == DialogResult.OK)
            {
                // The device and buffer2 are form fields; both are disposed at the end of this
                // handler.
                dev = new Device();
                dev.SetCooperativeLevel(this, CooperativeLevel.Normal);
                try
                {
                    buffer2 = new SecondaryBuffer(dlg.FileName, dev);
                }
                catch
                {
                    // The device is released before the fallback runs; that path does its own
                    // refresh and does not set Modified.
                    dev.Dispose();
                    ImportWaveRawStyle(dlg.FileName);
                    return;
                }
                ErrorMessage("");

                if(buffer2.Format.Channels == 1)
                {
                    if(buffer2.Format.BitsPerSample == 16)
                    {
                        // BufferBytes is a byte count, so halving it gives the number of 16-bit
                        // samples to read.
                        SP[Num].SoundDataA = (short[])buffer2.Read(0, SampleX.GetType(),LockFlag.None, buffer2.Caps.BufferBytes / 2);
                        SP[Num].SoundDataB = null;
                        SP[Num].SoundDataC = null;
                        SP[Num].SoundDataD = null;
                        GoAhead = 1;
                    }
                }
                if(buffer2.Format.Channels == 2)
                {
                    if(buffer2.Format.BitsPerSample == 16)
                    {
                        // Stereo samples alternate left, right; taking even indices keeps the left
                        // channel, so 8 shorts give 4 samples.
                        short[] Sample2 = (short[])buffer2.Read(0, SampleX.GetType(), LockFlag.None, buffer2.Caps.BufferBytes / 2);
                        SP[Num].SoundDataA = new short[Sample2.Length / 2];
                        int j = 0;
                        for (i = 0; i < Sample2.Length; i+=2)
                        {
                            SP[Num].SoundDataA[j] = Sample2[i];
                            j++;
                        }
                        SP[Num].SoundDataB = null;
                        SP[Num].SoundDataC = null;
                        SP[Num].SoundDataD = null;
                        GoAhead = 1;
                    }
                }
                if(buffer2.Format.Channels == 1)
                {
                    if(buffer2.Format.BitsPerSample == 8)
                    {
                        // 8-bit wave samples are unsigned. Subtracting 127 and multiplying by 256
                        // spreads them over the 16-bit range: 127 gives 0, 0 gives −32512, and 255
                        // gives 32768, which is clamped to 32767.
                        Byte[] Sample2 = (Byte[])buffer2.Read(0, SampleY.GetType(), LockFlag.None, buffer2.Caps.BufferBytes);
                        SP[Num].SoundDataA = new short[buffer2.Caps.BufferBytes];
                        SP[Num].SoundDataB = null;
                        SP[Num].SoundDataC = null;
                        SP[Num].SoundDataD = null;
                        for (i = 0; i < buffer2.Caps.BufferBytes; i++)
                        {
                            SP[Num].SoundDataA[i] = (short)Math.Min((((double)Sample2[i]) - 127.0) * 256.0, 32767.0);
                        }
                        GoAhead = 1;
                    }
                }

                if(GoAhead == 1)
                {
                    SP[Num].SoundFreq = buffer2.Format.SamplesPerSecond;
                    SP[Num].SoundIndex = 0;
                    SP[Num].RecordingComplete = 1;
                    // This path recomputes the FFT, filtering and, when enabled, the chatter
                    // threshold estimate before redrawing.
                    GetFFTFromSoundArray();
                    ScaleFFTGraph();
                    FilterData();
                    if(CP[Num].DynamicThreshold == 1)
                    {
                        EstimateChatterThreshold();
                    }
                    GraphUpdate(1, 1);
                    ScreenUpdate(1, 0);
                }
                else
                {
                    MessageBox.Show("Unsupported wave file format.", "Unable to open wave file.", MessageBoxButtons.OK);
                }

                // Disposal and Modified = 1 happen for unsupported formats too, even though no
                // samples were replaced.
                dev.Dispose();
                buffer2.Dispose();
                // Forces a collection after releasing the DirectSound objects.
                GC.Collect();
                Modified = 1;
            }
        }

        /// <summary>
        /// Imports a legacy .hr2 file by reading a fixed sequence of binary fields. Every read must
        /// stay in file order, because there are no tags to resynchronise on. Shared values are
        /// read into run 0 and then copied to runs 1 through Num.
        /// </summary>
        private void menuImportH2_Click(object sender, System.EventArgs e)
        {
            int k, i;
            BinaryReader reader = null;

            if(CheckCopyProtection() != 0)
            {
                return;
            }

            // Prompt for any unsaved changes.
            if(Modified == 1)
            {
                // Returns here both when the user cancels and after the user chose to save.
                if(FileModified() == 1)
                {
                    return;
                }
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Harmonizer - Open File";
            dlg.Filter = "Harmonizer 2 files (*.hr2)|*.hr2|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = CurrentDirectory;
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    reader = new BinaryReader(File.OpenRead(dlg.FileName));
                }
                catch
                {
                    ErrorMessage("FILE OPEN ERROR: The file [" + dlg.FileName + "] could not be opened.");
                    return;
                }
            }
            else
            {
                return;
            }

            int NumRuns, NumFilters, RegTemp;
            double float_temp;

            // The reset happens only once a reader is open; from here on, a failed import leaves
            // the reset session rather than the previous one.
            ResetEverything();

            try
            {
            // Strings are fixed 101-byte fields; the two unassigned reads skip fields that are not
            // used.
            HP.Description = LegacyFileIO.ReadFixedLengthString(reader,101);
            Tool[0].Name = LegacyFileIO.ReadFixedLengthString(reader,101);
            Holder[0].Name = "Default";
            Machine[0].Model = LegacyFileIO.ReadFixedLengthString(reader, 101);
            LegacyFileIO.ReadFixedLengthString(reader, 101);
            LegacyFileIO.ReadFixedLengthString(reader, 101);
            Tool[0].SetFlutes(reader.ReadInt32());
            // Stored values are scaled by 0.001, so 500 becomes 0.5; the same factor applies to
            // chip load and depth of cut below.
            Tool[0].CutDiameter = (double)reader.ReadSingle() * 0.001;
            MP[0].SpindleSpeed = reader.ReadInt32();
            MP[0].TunedSpeed = MP[0].SpindleSpeed;
            i = reader.ReadInt32();
            CP[0].ThresholdValues = new double[1];
            CP[0].ThresholdValues[0] = i;
            CP[0].EstimationFactor = reader.ReadSingle();
            MP[0].MaxSpeed = reader.ReadInt32();
            MP[0].MinSpeed = reader.ReadInt32();
            CP[0].ChatterMax = reader.ReadInt32();
            CP[0].ChatterMin = reader.ReadInt32();
            CP[0].SpindleFilterWidth = reader.ReadInt32();
            // The stored width is converted as width × 6000 / spindle speed and clamped to 0 to
            // 25. For example, 10 at 12000 gives 5, and 100 at 10000 gives 60, which clamps to 25.
            CP[0].SpindleFilterWidth = (int)(CP[0].SpindleFilterWidth * 60.0 * 100.0 / MP[0].SpindleSpeed);
            if(CP[0].SpindleFilterWidth < 0) CP[0].SpindleFilterWidth = 0;
            if(CP[0].SpindleFilterWidth > 25) CP[0].SpindleFilterWidth = 25;
            i = reader.ReadInt32();
            // Ten background filter frequency and width pairs follow, each marked Type 0.
            for (k = 0; k < 10; k++)
            {
                BF.Frequency[k] = reader.ReadInt32();
                BF.Width[k] = reader.ReadInt32();
                BF.Type[k] = 0;
            }
            HP.RecordTime = reader.ReadSingle();
            HP.RecordFrequency = reader.ReadInt32();
            HP.RecordLooping = reader.ReadInt32();
            // This value is the sample count used later to size SoundDataA and to bound the sample
            // reads.
            NumFilters = reader.ReadInt32();
            SP[0].SoundIndex = reader.ReadInt32();
            SP[0].SoundFreq = (int)reader.ReadSingle();
            i = reader.ReadInt32();
            i = reader.ReadInt32();
            CP[0].SpindleFilterEnable = reader.ReadInt32();
            Num = reader.ReadInt32();
            // Num comes from the file, so it is checked against the per-run array lengths before
            // any indexing.
            if(Num < 0 || Num >= MP.Length || Num >= CP.Length || Num >= SP.Length ||
               Num >= Tool.Length || Num >= Material.Length)
            {
                // Num is reset to 0 so the form is not left pointing past the arrays after the
                // rejected file.
                Num = 0;
                reader.Close();
                ErrorMessage("FILE OPEN ERROR: The file [" + dlg.FileName + "] could not be opened.");
                return;
            }

            // Runs 1 through Num start as copies of run 0; the per-run records below then override
            // some fields.
            for (k = 1; k <= Num; k++)
            {
                MP[k].Copy(MP[0]);
                CP[k].Copy(CP[0]);
                SP[k].Copy(SP[0]);
            }

            // The file always holds four run records. BackgroundFiltersEnable and the first
            // chatter slot are stored for all four; the other fields apply only when k < Num. With
            // Num = 2, records 0 and 1 override runs 0 and 1, and run 2 keeps its copy of run 0.
            for (k = 0; k < 4; k++)
            {
                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    MP[k].SpindleSpeed = NumRuns;
                    MP[k].TunedSpeed = NumRuns;
                }
                i = reader.ReadInt32();
                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    CP[k].SpindleFilterEnable = NumRuns;
                }
                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    CP[k].SpindleFilterWidth = NumRuns;
                    // The same width conversion and 0 to 25 clamp as for run 0, using this run's
                    // speed from its record.
                    CP[k].SpindleFilterWidth = (int)(CP[k].SpindleFilterWidth * 60.0 * 100.0 / MP[k].SpindleSpeed);
                    if (CP[k].SpindleFilterWidth < 0) CP[k].SpindleFilterWidth = 0;
                    if (CP[k].SpindleFilterWidth > 25) CP[k].SpindleFilterWidth = 25;
                }
                CP[k].BackgroundFiltersEnable = reader.ReadInt32();
                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    MP[k].MaxSpeed = NumRuns;
                }
                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    MP[k].MinSpeed = NumRuns;
                }
                // Only the first chatter frequency and magnitude come from the file; slots 1 to 4
                // are zeroed.
                CP[k].ChatterFreq[0] = reader.ReadInt32(); 
                CP[k].ChatterMag[0] = reader.ReadInt32();
                CP[k].ChatterFreq[1] = 0.0;
                CP[k].ChatterMag[1] = 0.0;
                CP[k].ChatterFreq[2] = 0.0;
                CP[k].ChatterMag[2] = 0.0;
                CP[k].ChatterFreq[3] = 0.0;
                CP[k].ChatterMag[3] = 0.0;
                CP[k].ChatterFreq[4] = 0.0;
                CP[k].ChatterMag[4] = 0.0;

                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    CP[k].ThresholdValues = new double[1];
                    CP[k].ThresholdValues[0] = NumRuns;
                }
                i = reader.ReadInt32();
                i = reader.ReadInt32();
                NumRuns = reader.ReadInt32();
                if (k < Num)
                {
                    CP[k].HarmonizerSpeed = NumRuns;
                }
            }
            // The file stores the strategy one higher, so a stored 1 becomes 0.
            RegTemp = reader.ReadInt32() - 1;
            CP[0].RegulationStrategy = RegTemp;

            // Nine integers that are not used are skipped to stay aligned.
            for(k = 0; k < 9; k++)
            {
                i = reader.ReadInt32();
            }
            // Ten extra frequencies fill only slots still at frequency 0, and those slots are
            // marked Type 1.
            for (k = 0; k < 10; k++)
            {
                float_temp = reader.ReadSingle();
                if((float_temp > 0) && (BF.Frequency[k] == 0))
                {
                    BF.Frequency[k] = float_temp;
                    BF.Type[k] = 1;
                }
            }

            // Each sample is 2 bytes, so a count that is negative or larger than half the
            // remaining bytes cannot fit and rejects the file before any allocation.
            if(NumFilters < 0 || NumFilters > (reader.BaseStream.Length - reader.BaseStream.Position) / 2)
            {
                reader.Close();
                ErrorMessage("FILE OPEN ERROR: The file [" + dlg.FileName + "] could not be opened.");
                return;
            }

            SP[0].RecordingComplete = 1;
            SP[0].SoundDataA = new short[NumFilters];
            SP[0].SoundDataB = null;
            SP[0].SoundDataC = null;
            SP[0].SoundDataD = null;
            for (k = 0; k < NumFilters; k++)
            {
                SP[0].SoundDataA[k] = reader.ReadInt16();
            }

            // The material name is a 21-byte field. Ks is scaled by 1000000, and width of cut is
            // stored as a percentage of cutter diameter: diameter 10 with 50 gives 5.
            Material[0].Name = LegacyFileIO.ReadFixedLengthString(reader, 21);
            Material[0].Ks = reader.ReadSingle() * 1000000.0f;
            MP[0].ChipLoad = (double)reader.ReadSingle() * 0.001;
            i = reader.ReadInt32();
            i = reader.ReadInt32();
            MP[0].DepthOfCut = (double)reader.ReadSingle() * 0.001;
            Material[0].SurfaceSpeed = reader.ReadInt32();
            MP[0].WidthOfCut = (Tool[0].CutDiameter) * reader.ReadInt32() * 0.01;
            // Cut type and direction are not in the file and are fixed here.
            MP[0].CutType = 1;
            MP[0].CutDirection = 0.0;

            // Copies run 0's cutting, tool and material values to every other run. Each run gets
            // its own sample array, so later edits to one run do not change another.
            for (k = 1; k <= Num; k++)
            {
                MP[k].CutType = MP[0].CutType;
                MP[k].CutDirection = MP[0].CutDirection;
                MP[k].DepthOfCut = MP[0].DepthOfCut;
                MP[k].WidthOfCut = MP[0].WidthOfCut;
                MP[k].ChipLoad = MP[0].ChipLoad;
                Tool[k].CutDiameter = Tool[0].CutDiameter;
                Tool[k].SetFlutes(Tool[0].Flutes);
                Material[k].Ks = Material[0].Ks;
                Material[k].Name = Material[0].Name;
                CP[k].RegulationStrategy = CP[0].RegulationStrategy;
                Material[k].SurfaceSpeed = Material[0].SurfaceSpeed;
                SP[k].RecordingComplete = 1;
                SP[k].SoundDataA = new short[NumFilters];
                SP[k].SoundDataB = null;
                SP[k].SoundDataC = null;
                SP[k].SoundDataD = null;
                for (i = 0; i < NumFilters; i++)
                {
                    SP[k].SoundDataA[i] = SP[0].SoundDataA[i];
                }
            }

            reader.Close();
            }
            catch(EndOfStreamException)
            {
                reader.Close();
                ErrorMessage("FILE OPEN ERROR: The file [" + dlg.FileName + "] could not be opened.");
                return;
            }

            ErrorMessage("");
            // Reached only after a complete read; the session is then recalculated, redrawn and
            // marked unmodified.
            CalculateAllAlarms();
            ScaleFFTGraph();
            ScreenUpdate(1, 0);
            GraphUpdate(1, 1);
            Modified = 0;
        }

        /// <summary>
        /// Exports history as comma-separated rows even though the file type is .txt. The header
        /// row lists runs 1 to Num+1. Each following row pairs HistoryTitle(i) with
        /// HistoryValue(run, i) for items 1 to 28.
        /// </summary>
        private void menuAsciiHistory_Click(object sender, System.EventArgs e)
        {
            int i, j, k, l;
            string Out;
            int Flag;
            StreamWriter Writer;

            // The item loop starts at 1 and stops before this value, so items 1 to 28 are written.
            int NumberOfItems = 29;
            k = 0;
            // k and l span run indices 0 through Num inclusive.
            l = Num + 1;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "Export History Data as Text";
            dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.FileName = "";
            if(dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Writer = new StreamWriter(File.Create(dlg.FileName));
            }
            catch
            {
                MessageBox.Show("Unable to Export Data", "The file [" + dlg.FileName + "] could not be opened.", MessageBoxButtons.OK);
                return;
            }

            Writer.WriteLine("IxmeLia Harmonizer History Data");
            Writer.WriteLine("");

            System.Text.StringBuilder strTabDelimited = new System.Text.StringBuilder();
            strTabDelimited.Append("Run Number");
            for (j = k; j < l; j++)
            {
                strTabDelimited.Append("," + (String.Format("{0:D}", j + 1)) );
            }
            Writer.WriteLine(strTabDelimited.ToString());
            Writer.WriteLine("");
            for (i = 1; i < NumberOfItems; i++)
            {
                strTabDelimited = new System.Text.StringBuilder();
                Out = HistoryTitle(i);
                // Items 1, 5, 14, 20 and 28 start at the left margin; all other titles are
                // indented four spaces.
                switch(i)
                {
                    case 1:
                    case 5:
                    case 14:
                    case 20:
                    case 28:
                        strTabDelimited.Append(Out);
                        break;
                    default:
                        strTabDelimited.Append("    " + Out);
                        break;
                }

                for (j = k; j < l; j++)
                {
                    Out = "";
                    Flag = 0;
                    if(j <= Num)
                    {
                        Out = HistoryValue(j, i, out Flag);
                    }

                    // Values are separated by ", " while the header row uses "," with no space.
                    strTabDelimited.Append(", " + Out);
                }
                Writer.WriteLine(strTabDelimited.ToString());
            }

            Writer.Close();
        }

        /// <summary>
        /// Writes SP[Num].SoundDataA as a mono 16-bit PCM wave with a 44-byte header. The RIFF size
        /// is 4 + (8 + 16) + (8 + data) = 36 + data. For example, 1000 samples give 2000 data
        /// bytes, a RIFF size of 2036 and a 2044-byte file.
        /// </summary>
        private void ExportWave_Click(object sender, System.EventArgs e)
        {
            int i;
            UInt32 RIFFChunkSize, SubChunk1Size, SubChunk2Size;
            ushort AudioFormat = 1;

            if(CheckCopyProtection() != 0)
            {
                return;
            }

            SubChunk1Size = 16;
            SubChunk2Size = (UInt32)(SP[Num].SoundDataA.Length * 2);
            RIFFChunkSize = (uint)(4 + (8 + SubChunk1Size) + (8 + SubChunk2Size));
            // The format is built in the form's wfmt field only to supply the header values
            // written below.
            wfmt = new WaveFormat();
            wfmt.SamplesPerSecond = SP[Num].SoundFreq;
            wfmt.Channels = 1;
            wfmt.BitsPerSample = 16;
            wfmt.FormatTag = WaveFormatTag.Pcm;
            // Block align is 1 channel × 2 bytes = 2, so at 44100 samples per second the byte rate
            // is 88200.
            wfmt.BlockAlign = (short)(wfmt.Channels *  (wfmt.BitsPerSample / 8));
            wfmt.AverageBytesPerSecond = wfmt.BlockAlign * wfmt.SamplesPerSecond;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "Harmonizer - Export Wave File";
            dlg.Filter = "Wave files (*.wav)|*.wav|All files (*.*)|*.*";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = CurrentDirectory;
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                BinaryWriter writer = new BinaryWriter(File.Create(dlg.FileName));
                // BinaryWriter encodes each char with its default UTF-8 encoding, so these ASCII
                // tags take one byte per letter and the header keeps its fixed offsets.
                writer.Write('R');
                writer.Write('I');
                writer.Write('F');
                writer.Write('F');
                writer.Write(RIFFChunkSize);
                writer.Write('W');
                writer.Write('A');
                writer.Write('V');
                writer.Write('E');
                writer.Write('f');
                writer.Write('m');
                writer.Write('t');
                writer.Write(' ');
                writer.Write(SubChunk1Size);
                // The fmt fields follow the standard PCM layout: format tag 1, channels, sample
                // rate, byte rate, block align, bits per sample.
                writer.Write(AudioFormat);
                writer.Write(wfmt.Channels);
                writer.Write(wfmt.SamplesPerSecond);
                writer.Write(wfmt.AverageBytesPerSecond);
                writer.Write(wfmt.BlockAlign);
                writer.Write(wfmt.BitsPerSample);
                writer.Write('d');
                writer.Write('a');
                writer.Write('t');
                writer.Write('a');
                writer.Write(SubChunk2Size);
                // Each sample is written as a little-endian Int16, matching the 16-bit PCM format
                // declared in the header.
                for (i = 0; i < SP[Num].SoundDataA.Length; i++)
                {
                    writer.Write(SP[Num].SoundDataA[i]);
                }
                writer.Close();
            }
        }
    }
}
