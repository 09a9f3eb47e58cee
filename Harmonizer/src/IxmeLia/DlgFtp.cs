/*
 * Uploads one or more chosen files to an FTP folder one at a time, lists that folder, and mails a
 * notice naming the files once a batch is done. The upload button only stores the chosen paths,
 * and a 200 ms timer drives the rest by starting the next upload whenever the shared FtpState
 * reports "Complete". Each upload runs on asynchronous callbacks that write progress, status or an
 * exception into that same FtpState, which the timer polls on the UI thread. A first 550 reply is
 * taken as a missing folder, so the folder is made and the failed file is queued again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
namespace IxmeLia
{
	/// <summary>
	/// Shared between the UI thread and the upload callbacks: the callbacks write ByteCount,
	/// Status, Operation and E, and timer1_Tick reads them to show progress and choose the next
	/// step.
	/// </summary>
	public class FtpState
	{
		public int ByteCount;
		public int ByteMax;
		/// <summary>
		/// The timer treats only the exact text "Complete" as idle and shows any other value as
		/// progress text.
		/// </summary>
		public string Operation;
		public FtpWebRequest Request;
		public string FileName;
		/// <summary>
		/// Set by a callback when an upload fails; the timer clears it after handling.
		/// </summary>
		public Exception E;
		public string Status;
	}
	public class DlgFtp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Counts folder-creation retries for the current batch and is reset to 0 when files are
		/// chosen, so at most one MakeDirectory attempt follows a 550 per batch.
		/// </summary>
		public int Tries;
		/// <summary>
		/// Queue of paths for the batch: a path prefixed with "- " has already been started, and
		/// null means no batch is pending.
		/// </summary>
		public string[] FileNames;
		/// <summary>
		/// Serves as the directory URL for listing and creating, and as the prefix the file name is
		/// appended to, so it needs its trailing slash.
		/// </summary>
		public string FtpSite;
		public string FtpFolder;
		public string Directory;
		public string UserName;
		public string Password;
		private FtpState state;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private ListBox lbFiles;
        private Button button3;
        private Timer timer1;
        private Label lbStatus;
        private Button button1;
        private Label label2;
	    public Label lbFtpSite;
	    public Button bnDir;
	    public Button bnUpload;

		public DlgFtp()
		{
			//
			// Required for Windows Form Designer support
			//
		    FtpSite = "ftp://ftp.vendor.example/incoming/default/";
		    FtpFolder = "default";
		    UserName = "<ftp-user>";
		    Password = "<ftp-password>";
			// Starting as "Complete" lets the first timer tick treat the dialog as idle.
			state = new FtpState();
			state.Operation = "Complete";
			InitializeComponent();
		}

        /// <summary>
        /// Lists the folder synchronously on the UI thread, one name per reply line; setting
        /// Operation to "Complete" on success or failure lets the next tick re-enable the buttons
        /// disabled here.
        /// </summary>
        private void bnListDir_Click(object sender, EventArgs e)
        {
            lbStatus.Text = "Reading files from website...";
            // Repaints the label now, because the blocking request below keeps the message loop
            // from doing so.
            lbStatus.Update();
            lbFiles.Items.Clear();
            bnUpload.Enabled = false;
            bnDir.Enabled = false;

            try
            {
           
                state.Request = (FtpWebRequest)WebRequest.Create(FtpSite);
                state.Request.Method = WebRequestMethods.Ftp.ListDirectory;
                state.Request.UseBinary = true;
                state.Request.KeepAlive = true;
                state.Request.Credentials = new NetworkCredential(UserName, Password);
                WebResponse rtnf = state.Request.GetResponse();
                StreamReader sr = new StreamReader(rtnf.GetResponseStream());
                string line = sr.ReadLine();
                while (line != null)
                {
                    lbFiles.Items.Add(line);
                    line = sr.ReadLine();
                }
                sr.Close();
                rtnf.Close();
                state.Operation = "Complete";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                state.Operation = "Complete";
            }
        }

	    /// <summary>
	    /// Makes the folder named by FtpSite and on success starts the next upload directly; on
	    /// failure the restored file stays queued, so the next tick retries it, and a second 550
	    /// then ends the batch because Tries is already 1.
	    /// </summary>
	    private void CreateDir()
	    {

            lbStatus.Text = "Creating Folder on website...";
            lbStatus.Update();
            lbFiles.Items.Clear();
            bnUpload.Enabled = false;
            bnDir.Enabled = false;

            try
            {

                state.Request = (FtpWebRequest)WebRequest.Create(FtpSite);
                state.Request.Method = WebRequestMethods.Ftp.MakeDirectory;
                state.Request.UseBinary = true;
                state.Request.KeepAlive = true;
                state.Request.Credentials = new NetworkCredential(UserName, Password);
                WebResponse rtnf = state.Request.GetResponse();
                state.Operation = "Complete";
                UploadFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                state.Operation = "Complete";
            }

	    }

        /// <summary>
        /// Only queues the chosen paths; the timer starts the uploads once Operation is "Complete".
        /// Cancelling the picker leaves any earlier queue untouched.
        /// </summary>
        private void bnUpload_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();
            dlgOpen.Title = "Select File to Send";
            dlgOpen.Filter = "Harmonizer Files (*.hr4)|*.hr4|All files (*.*)|*.*";
            dlgOpen.FilterIndex = 0;
            dlgOpen.RestoreDirectory = true;
            dlgOpen.InitialDirectory = Directory;
            dlgOpen.Multiselect = true;
            if (dlgOpen.ShowDialog() != DialogResult.OK) return;
            FileNames = dlgOpen.FileNames;
            Tries = 0;
        }
        /// <summary>
        /// Advances the queue by one step: starts the first unmarked path or, when every path is
        /// marked, sends the notice mail and refreshes the listing.
        /// </summary>
        private void UploadFile()
        {
            int i;
            string fn = "- ";
            // Marks the first unmarked path and ends the loop by setting i past the end; for {"-
            // a", "b", "c"} it picks b and leaves {"- a", "- b", "c"}.
            for (i = 0; i < FileNames.Length; i++)
            {
                if (!FileNames[i].StartsWith("- "))
                {
                    fn = FileNames[i];
                    FileNames[i] = "- " + FileNames[i];
                    i = FileNames.Length;
                }
            }
            // fn keeps its initial "- " only when no unmarked path was found, meaning the whole
            // batch has been started.
            if (fn == "- ")
            {
                try
                {

                    System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient();
                    // user name and password for the account that will be used to send the email
                    SmtpServer.Credentials = new NetworkCredential("datacollector@vendor.example", "<smtp-password>");
                    // port to connect to the email server
                    SmtpServer.Port = 587;
                    // domain to connect to the email server
                    SmtpServer.Host = "smtp.gmail.com";
                    SmtpServer.EnableSsl = true;

                    System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();

                    mail.From = new System.Net.Mail.MailAddress("datacollector@vendor.example", "Data Collector",System.Text.Encoding.UTF8);
                    mail.To.Add(new System.Net.Mail.MailAddress("support@vendor.example"));
                    mail.Subject = "Harmonizer user " + FtpFolder + " has uploaded files.";
                    mail.Body = "Harmonizer user "+ FtpFolder+ " uploaded these files:\r\n";
                    // Names in the body still carry their "- " marks.
                    for (i = 0; i < FileNames.Length; i++)
                    {
                        mail.Body += "\r\n" + FileNames[i];
                    }
                    // Clearing the queue stops the timer from calling UploadFile again.
                    FileNames = null;
                    mail.DeliveryNotificationOptions = System.Net.Mail.DeliveryNotificationOptions.OnFailure;

                    mail.ReplyTo = new System.Net.Mail.MailAddress("datacollector@vendor.example");

                    SmtpServer.Send(mail);

                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                
                // Runs even when the mail fails, and the "Complete" it sets re-enables the buttons
                // on the next tick.
                bnListDir_Click(null,null);
            }
            else
            {
                System.IO.FileInfo fn2 = new FileInfo(fn);
                // A missing file drops the rest of the batch, not just this entry.
                if (!fn2.Exists)
                {
                    MessageBox.Show("Unable to locate: " + fn, "Send Error", MessageBoxButtons.OK);
                    FileNames = null;
                    return;
                }
                lbStatus.Text = "Sending File...";
                lbStatus.Update();
                bnUpload.Enabled = false;
                bnDir.Enabled = false;
                state.FileName = fn;
                // ByteMax is the divisor of the percentage the timer shows.
                state.ByteMax = (int)fn2.Length;
                state.Operation = "Sending File: " + Path.GetFileName(fn) + " ";

                FtpState rs = state;
                // A '#' is escaped because Uri would otherwise read the rest of the name as a
                // fragment and drop it from the path.
                Uri target = new Uri((FtpSite + Path.GetFileName(fn)).Replace("#", "%23"));
                state.Request = (FtpWebRequest)WebRequest.Create(target);
                state.Request.Method = WebRequestMethods.Ftp.UploadFile;
                state.Request.KeepAlive = true;
                rs.Request.Credentials = new NetworkCredential(UserName, Password);
                // Returns at once; the data is written in EndGetStreamCallback on another thread,
                // so the timer keeps ticking meanwhile.
                IAsyncResult result = rs.Request.BeginGetRequestStream(new AsyncCallback(EndGetStreamCallback), rs);
            }
        }
        /// <summary>
        /// Static, so it reaches the request only through the FtpState passed as async state;
        /// copies the file in 2048-byte chunks, updating ByteCount after each for the progress
        /// display, then asks for the server's reply.
        /// </summary>
        private static void EndGetStreamCallback(IAsyncResult ar)
        {
            FtpState state = (FtpState)ar.AsyncState;
            Stream requestStream = null;
            // End the asynchronous call to get the request stream.
            try
            {
                // Copy the file contents to the request stream.
                
                requestStream = state.Request.EndGetRequestStream(ar);
                byte[] buffer = new byte[2048];
                int bytesRead = 0;

                FileStream fs = File.OpenRead(state.FileName);
                state.ByteCount = 0;
                do
                {
                    // The loop ends once Read returns 0 at end of file; that final Write of zero
                    // bytes sends nothing.
                    bytesRead = fs.Read(buffer, 0, 2048);
                    requestStream.Write(buffer, 0, bytesRead);
                    state.ByteCount += bytesRead;
                }
                while (bytesRead != 0);
                fs.Close();

                requestStream.Close();

                // Operation keeps the sending text until EndGetResponseCallback sets it to
                // "Complete".
                state.Request.BeginGetResponse(new AsyncCallback(EndGetResponseCallback), state);
            }
            catch (Exception ex)
            {
                // The failure is handed to the timer through E rather than shown here, since this
                // runs off the UI thread.
                state.E = ex;
            }

        }

        /// <summary>
        /// Finishes the upload; setting Operation to "Complete" is what lets the next tick start
        /// the following file.
        /// </summary>
        private static void EndGetResponseCallback(IAsyncResult ar)
        {
            FtpState state = (FtpState)ar.AsyncState;
            FtpWebResponse response = null;
            try
            {
                response = (FtpWebResponse)state.Request.EndGetResponse(ar);

                response.Close();

                state.Status = response.StatusDescription;
                state.Operation = "Complete";
                // Signal the main application thread that 
                // the operation is complete.
            }
            catch (Exception ex)
            {
                state.E = ex;
            }
        }

	    private void bnDownload_Click(object sender, System.EventArgs e)
        {

        }

        private void DlgFtp_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs every 200 ms on the UI thread and alone reacts to the callbacks' results: an error
        /// first, then idle (start the next queued file), otherwise progress text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (state.E != null)
            {
                lbStatus.Text = "ERROR OCCURRED!";
                bnUpload.Enabled = true;
                bnDir.Enabled = true;
                // Only a 550 reply on the first failure of a batch is taken as a missing folder;
                // any later failure or other error drops the rest of the batch.
                if (Tries == 0 && state.E.Message.StartsWith("The remote server returned an error: (550)"))
                {
                    Tries++;
                    state.E = null;
                    // "Error" is not "Complete", so ticks stay off the idle branch until CreateDir
                    // or the listing sets it back.
                    state.Operation = "Error";
                    // The folder is missing: the file that failed is sent again once it is made.
                    for (int i = 0; i < FileNames.Length; i++)
                        if (FileNames[i] == "- " + state.FileName) FileNames[i] = state.FileName;
                    CreateDir();
                }
                else
                {
                    FileNames = null;
                    state.E = null;
                    state.Operation = "Error";
                    bnListDir_Click(null, null);
                }
                return;
            }
            if (state.Operation == "Complete")
            {
                bnUpload.Enabled = true;
                bnDir.Enabled = true;
                lbStatus.Text = "Waiting for command.";
                if (FileNames != null)
                {
                    UploadFile();
                }
            }
            else
            {
                // For example 1024 of 4096 bytes of a.hr4 shows "Sending File: a.hr4 (25%)".
                lbStatus.Text = state.Operation + String.Format("({0:F0}%)", 100.0 * state.ByteCount / state.ByteMax);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer components, which include timer1.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lbFiles = new System.Windows.Forms.ListBox();
            this.bnDir = new System.Windows.Forms.Button();
            this.lbFtpSite = new System.Windows.Forms.Label();
            this.bnUpload = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbStatus = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbFiles
            // 
            this.lbFiles.FormattingEnabled = true;
            this.lbFiles.ItemHeight = 16;
            this.lbFiles.Location = new System.Drawing.Point(20, 36);
            this.lbFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.Size = new System.Drawing.Size(638, 276);
            this.lbFiles.TabIndex = 0;
            // 
            // bnDir
            // 
            this.bnDir.Location = new System.Drawing.Point(346, 350);
            this.bnDir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bnDir.Name = "bnDir";
            this.bnDir.Size = new System.Drawing.Size(309, 28);
            this.bnDir.TabIndex = 1;
            this.bnDir.Text = "Show Files at Northwind";
            this.bnDir.UseVisualStyleBackColor = true;
            this.bnDir.Click += new System.EventHandler(this.bnListDir_Click);
            // 
            // lbFtpSite
            // 
            this.lbFtpSite.AutoSize = true;
            this.lbFtpSite.Location = new System.Drawing.Point(17, 12);
            this.lbFtpSite.Name = "lbFtpSite";
            this.lbFtpSite.Size = new System.Drawing.Size(60, 16);
            this.lbFtpSite.TabIndex = 2;
            this.lbFtpSite.Text = "lbFtpSite";
            // 
            // bnUpload
            // 
            this.bnUpload.Location = new System.Drawing.Point(20, 350);
            this.bnUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bnUpload.Name = "bnUpload";
            this.bnUpload.Size = new System.Drawing.Size(309, 28);
            this.bnUpload.TabIndex = 3;
            this.bnUpload.Text = "Send File to Northwind";
            this.bnUpload.UseVisualStyleBackColor = true;
            this.bnUpload.Click += new System.EventHandler(this.bnUpload_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button3.Location = new System.Drawing.Point(225, 411);
            this.button3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 28);
            this.button3.TabIndex = 5;
            this.button3.Text = "OK";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(76, 324);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(135, 16);
            this.lbStatus.TabIndex = 6;
            this.lbStatus.Text = "Waiting for command.";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(342, 411);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 28);
            this.button1.TabIndex = 7;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(26, 324);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Status:";
            // 
            // DlgFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 448);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.bnUpload);
            this.Controls.Add(this.lbFtpSite);
            this.Controls.Add(this.bnDir);
            this.Controls.Add(this.lbFiles);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DlgFtp";
            this.Text = "Send Data to Northwind";
            this.Load += new System.EventHandler(this.DlgFtp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
