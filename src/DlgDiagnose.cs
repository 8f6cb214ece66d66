/*
 * Gathers the text of up to four log files into one editable text box, each under a header line.
 * Senden uploads the box's text as it stands, UTF-8 encoded, through a DebugService, and shows
 * whether it was accepted, refused or failed. The dialog stays open after a send, and Schließen
 * closes it with Cancel.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using zenteVex.debugservice;

namespace zenteVex
{
	/// <summary>
	/// Shows the diagnose data for editing and sends it to the mivenia support.
	/// </summary>
	public class DlgDiagnose : Form
	{
		#region Designer Code
		private System.Windows.Forms.Label _lblDiagnose;
		private System.Windows.Forms.TextBox _txtDiagnose;
		private System.Windows.Forms.Button _btnSend;
		private System.Windows.Forms.Button _btnClose;

		void InitializeComponent()
		{
			this._lblDiagnose = new System.Windows.Forms.Label();
			this._txtDiagnose = new System.Windows.Forms.TextBox();
			this._btnSend = new System.Windows.Forms.Button();
			this._btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _lblDiagnose
			// 
			this._lblDiagnose.AutoSize = true;
			this._lblDiagnose.Location = new System.Drawing.Point(12, 9);
			this._lblDiagnose.Name = "_lblDiagnose";
			this._lblDiagnose.Size = new System.Drawing.Size(380, 13);
			this._lblDiagnose.TabIndex = 0;
			this._lblDiagnose.Text = "Diagnosedaten, die an den mivenia Support gesendet werden (bearbeitbar):";
			// 
			// _txtDiagnose
			// 
			this._txtDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._txtDiagnose.Location = new System.Drawing.Point(12, 28);
			this._txtDiagnose.Multiline = true;
			this._txtDiagnose.Name = "_txtDiagnose";
			this._txtDiagnose.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._txtDiagnose.Size = new System.Drawing.Size(660, 384);
			this._txtDiagnose.TabIndex = 1;
			this._txtDiagnose.WordWrap = false;
			// 
			// _btnSend
			// 
			this._btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSend.Location = new System.Drawing.Point(472, 421);
			this._btnSend.Name = "_btnSend";
			this._btnSend.Size = new System.Drawing.Size(97, 23);
			this._btnSend.TabIndex = 2;
			this._btnSend.Text = "Senden";
			this._btnSend.UseVisualStyleBackColor = true;
			this._btnSend.Click += new System.EventHandler(this.BtnSendClick);
			// 
			// _btnClose
			// 
			this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnClose.Location = new System.Drawing.Point(575, 421);
			this._btnClose.Name = "_btnClose";
			this._btnClose.Size = new System.Drawing.Size(97, 23);
			this._btnClose.TabIndex = 3;
			this._btnClose.Text = "Schließen";
			this._btnClose.UseVisualStyleBackColor = true;
			// 
			// DlgDiagnose
			// 
			this.CancelButton = this._btnClose;
			this.ClientSize = new System.Drawing.Size(684, 456);
			this.Controls.Add(this._lblDiagnose);
			this.Controls.Add(this._txtDiagnose);
			this.Controls.Add(this._btnSend);
			this.Controls.Add(this._btnClose);
			this.MinimizeBox = false;
			this.Name = "DlgDiagnose";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "zenteVex - Diagnosedaten an den mivenia Support";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		const string Caption = "mivenia Support";

		#region Construction

		/// <summary>
		/// Shows the text of the log files that exist.
		/// </summary>
		public DlgDiagnose()
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();

				var text = new StringBuilder();
				// The order of these calls sets the order of the sections. A log file that does
				// not exist adds nothing, not even its header.
				AppendLog(text, "Fehler", LogManager.ErrorFile);
				AppendLog(text, "Warnungen", LogManager.WarningFile);
				AppendLog(text, "Informationen", LogManager.InfoFile);
				AppendLog(text, "Tracing", LogManager.DebugFile);
				_txtDiagnose.Text = text.ToString();
				_txtDiagnose.Select(0, 0);
			}
		}

		#endregion

		static void AppendLog(StringBuilder text, string title, string file)
		{
			if (File.Exists(file))
			{
				text.AppendLine("===== " + title + ": " + file + " =====");
				// If the file ends with a newline, AppendLine adds one more, so the next header
				// follows after an empty line.
				text.AppendLine(File.ReadAllText(file));
			}
		}

		/// <summary>
		/// Uploads the text as it stands, as one file named for the computer and the time.
		/// </summary>
		void BtnSendClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The name only resolves to the second, so two sends from one machine within the
				// same second get the same name.
				var fileName = Environment.MachineName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
				try
				{
					bool received;
					using (var service = new DebugService())
					{
						received = service.Upload(fileName, Encoding.UTF8.GetBytes(_txtDiagnose.Text));
					}

					XMessageBox.Show(received
						? "Die Diagnosedaten wurden an den mivenia Support gesendet."
						: "Der mivenia Support hat die Diagnosedaten nicht angenommen.", Caption);
				}
				catch (Exception ex)
				{
					// Any exception from making, calling or disposing the service ends up here.
					// Only its message is logged and shown, and the dialog stays open for another
					// try.
					Logger.Error("Senden der Diagnosedaten fehlgeschlagen: " + ex.Message);
					XMessageBox.Show("Die Diagnosedaten konnten nicht gesendet werden." + Environment.NewLine + "Fehlermeldung: " + ex.Message, Caption);
				}
			}
		}

		#region Logging
		static readonly ILog Logger = LogManager.GetLogger(typeof(DlgDiagnose));
		#endregion
	}
}
