/*
 * A modal settings dialog that edits two diagnostic settings kept as static properties on
 * ManagerDialog: the log level text and whether logs are deleted at start. It also offers
 * shortcuts to the log files, the log folder and the settings folder. EditSettings creates, shows
 * and disposes the dialog, and OnLoad copies the stored values into the controls. Only BtnOKClick
 * writes the values back and calls ManagerDialog.LogConfiguration, so Escape, Cancel or closing
 * the window leave the stored settings unchanged. Each event handler wraps its work in a tracer
 * from LogManager.GetTracer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace zenteVex
{
	public class DlgSettings : Form
	{
		#region Designer Code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

		/// <summary>
		/// Besides the designer container, the form-level tooltip is disposed here, because it is
		/// created by a field initializer and never added to components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			if (disposing) {
				_formToolTip.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSettings));
			this._btnOK = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this._grpDiagnose = new System.Windows.Forms.GroupBox();
			this._llSettingsPath = new System.Windows.Forms.LinkLabel();
			this._llLoggerPath = new System.Windows.Forms.LinkLabel();
			this._llSupport = new System.Windows.Forms.LinkLabel();
			this._chkClearLogAtStart = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this._cbDiagnoselevel = new System.Windows.Forms.ComboBox();
			this._llDiagnoseDelete = new System.Windows.Forms.LinkLabel();
			this._btnHelp = new com.mivenia.framework.common.ui.FramelessImageButton();
			this._btnShowTraceLog = new System.Windows.Forms.Button();
			this._btnShowInfoLog = new System.Windows.Forms.Button();
			this._btnShowWarningLog = new System.Windows.Forms.Button();
			this._btnShowErrorLog = new System.Windows.Forms.Button();
			this._grpDiagnose.SuspendLayout();
			this.SuspendLayout();
			// 
			// _btnOK
			// 
			this._btnOK.Location = new System.Drawing.Point(504, 121);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(97, 23);
			this._btnOK.TabIndex = 0;
			this._btnOK.Text = "Übernehmen";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new System.EventHandler(this.BtnOKClick);
			// 
			// _btnCancel
			// 
			this._btnCancel.Location = new System.Drawing.Point(401, 121);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(97, 23);
			this._btnCancel.TabIndex = 1;
			this._btnCancel.Text = "Abbrechen";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// _grpDiagnose
			// 
			this._grpDiagnose.Controls.Add(this._llSettingsPath);
			this._grpDiagnose.Controls.Add(this._llLoggerPath);
			this._grpDiagnose.Controls.Add(this._llSupport);
			this._grpDiagnose.Controls.Add(this._chkClearLogAtStart);
			this._grpDiagnose.Controls.Add(this.label8);
			this._grpDiagnose.Controls.Add(this._btnShowTraceLog);
			this._grpDiagnose.Controls.Add(this.label9);
			this._grpDiagnose.Controls.Add(this._btnShowInfoLog);
			this._grpDiagnose.Controls.Add(this._cbDiagnoselevel);
			this._grpDiagnose.Controls.Add(this._btnShowWarningLog);
			this._grpDiagnose.Controls.Add(this._llDiagnoseDelete);
			this._grpDiagnose.Controls.Add(this._btnShowErrorLog);
			this._grpDiagnose.Location = new System.Drawing.Point(17, 12);
			this._grpDiagnose.Name = "_grpDiagnose";
			this._grpDiagnose.Size = new System.Drawing.Size(584, 103);
			this._grpDiagnose.TabIndex = 7;
			this._grpDiagnose.TabStop = false;
			this._grpDiagnose.Text = "Diagnose";
			// 
			// _llSettingsPath
			// 
			this._llSettingsPath.AutoSize = true;
			this._llSettingsPath.Location = new System.Drawing.Point(433, 74);
			this._llSettingsPath.Name = "_llSettingsPath";
			this._llSettingsPath.Size = new System.Drawing.Size(133, 13);
			this._llSettingsPath.TabIndex = 35;
			this._llSettingsPath.TabStop = true;
			this._llSettingsPath.Text = "Ablageort für Einstellungen";
			this._llSettingsPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSettingsPathLinkClicked);
			// 
			// _llLoggerPath
			// 
			this._llLoggerPath.AutoSize = true;
			this._llLoggerPath.Location = new System.Drawing.Point(262, 74);
			this._llLoggerPath.Name = "_llLoggerPath";
			this._llLoggerPath.Size = new System.Drawing.Size(150, 13);
			this._llLoggerPath.TabIndex = 34;
			this._llLoggerPath.TabStop = true;
			this._llLoggerPath.Text = "Ablageort für Diagnosedateien";
			this._llLoggerPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLoggerPathLinkClicked);
			// 
			// _llSupport
			// 
			this._llSupport.AutoSize = true;
			this._llSupport.Location = new System.Drawing.Point(433, 55);
			this._llSupport.Name = "_llSupport";
			this._llSupport.Size = new System.Drawing.Size(137, 13);
			this._llSupport.TabIndex = 32;
			this._llSupport.TabStop = true;
			this._llSupport.Text = "mivenia Support kontaktieren";
			this._llSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlSupportClicked);
			// 
			// _chkClearLogAtStart
			// 
			this._chkClearLogAtStart.AutoSize = true;
			this._chkClearLogAtStart.Location = new System.Drawing.Point(12, 53);
			this._chkClearLogAtStart.Name = "_chkClearLogAtStart";
			this._chkClearLogAtStart.Size = new System.Drawing.Size(225, 17);
			this._chkClearLogAtStart.TabIndex = 31;
			this._chkClearLogAtStart.Text = "Diagnosedaten bei Programmstart löschen";
			this._chkClearLogAtStart.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(262, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(125, 13);
			this.label8.TabIndex = 30;
			this.label8.Text = "Diagnosedaten anzeigen";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 26);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(94, 13);
			this.label9.TabIndex = 28;
			this.label9.Text = "Diagnoseintensität";
			// 
			// _cbDiagnoselevel
			// 
			this._cbDiagnoselevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._cbDiagnoselevel.FormattingEnabled = true;
			this._cbDiagnoselevel.Items.AddRange(new object[] {
				"Aus",
				"Fehler",
				"Warnungen",
				"Informationen",
				"Tracing"});
			this._cbDiagnoselevel.Location = new System.Drawing.Point(113, 22);
			this._cbDiagnoselevel.Name = "_cbDiagnoselevel";
			this._cbDiagnoselevel.Size = new System.Drawing.Size(127, 21);
			this._cbDiagnoselevel.TabIndex = 29;
			this._cbDiagnoselevel.Text = "Aus";
			// 
			// _llDiagnoseDelete
			// 
			this._llDiagnoseDelete.AutoSize = true;
			this._llDiagnoseDelete.Location = new System.Drawing.Point(262, 55);
			this._llDiagnoseDelete.Name = "_llDiagnoseDelete";
			this._llDiagnoseDelete.Size = new System.Drawing.Size(141, 13);
			this._llDiagnoseDelete.TabIndex = 27;
			this._llDiagnoseDelete.TabStop = true;
			this._llDiagnoseDelete.Text = "Diagnosedaten jetzt löschen";
			this._llDiagnoseDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblDiagnoseDeleteClicked);
			// 
			// _btnHelp
			// 
			this._btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnHelp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this._btnHelp.FlatAppearance.BorderSize = 0;
			this._btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnHelp.Image = global::zenteVex.Properties.Resources.Help;
			this._btnHelp.Location = new System.Drawing.Point(17, 122);
			this._btnHelp.Name = "_btnHelp";
			this._btnHelp.Size = new System.Drawing.Size(18, 18);
			this._btnHelp.TabIndex = 32;
			this._btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnHelp.UseVisualStyleBackColor = true;
			this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
			// 
			// _btnShowTraceLog
			// 
			this._btnShowTraceLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnShowTraceLog.FlatAppearance.BorderSize = 0;
			this._btnShowTraceLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnShowTraceLog.Image = global::zenteVex.Properties.Resources.Diagnose;
			this._btnShowTraceLog.Location = new System.Drawing.Point(531, 23);
			this._btnShowTraceLog.Name = "_btnShowTraceLog";
			this._btnShowTraceLog.Size = new System.Drawing.Size(18, 18);
			this._btnShowTraceLog.TabIndex = 25;
			this._btnShowTraceLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnShowTraceLog.UseVisualStyleBackColor = true;
			this._btnShowTraceLog.Click += new System.EventHandler(this.BtnShowTraceLogClick);
			// 
			// _btnShowInfoLog
			// 
			this._btnShowInfoLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnShowInfoLog.FlatAppearance.BorderSize = 0;
			this._btnShowInfoLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnShowInfoLog.Image = global::zenteVex.Properties.Resources.Help1;
			this._btnShowInfoLog.Location = new System.Drawing.Point(500, 23);
			this._btnShowInfoLog.Name = "_btnShowInfoLog";
			this._btnShowInfoLog.Size = new System.Drawing.Size(18, 18);
			this._btnShowInfoLog.TabIndex = 24;
			this._btnShowInfoLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnShowInfoLog.UseVisualStyleBackColor = true;
			this._btnShowInfoLog.Click += new System.EventHandler(this.BtnShowInfoLogClick);
			// 
			// _btnShowWarningLog
			// 
			this._btnShowWarningLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnShowWarningLog.FlatAppearance.BorderSize = 0;
			this._btnShowWarningLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnShowWarningLog.Image = global::zenteVex.Properties.Resources.Warning;
			this._btnShowWarningLog.Location = new System.Drawing.Point(469, 23);
			this._btnShowWarningLog.Name = "_btnShowWarningLog";
			this._btnShowWarningLog.Size = new System.Drawing.Size(18, 18);
			this._btnShowWarningLog.TabIndex = 23;
			this._btnShowWarningLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnShowWarningLog.UseVisualStyleBackColor = true;
			this._btnShowWarningLog.Click += new System.EventHandler(this.BtnShowWarningLogClick);
			// 
			// _btnShowErrorLog
			// 
			this._btnShowErrorLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnShowErrorLog.FlatAppearance.BorderSize = 0;
			this._btnShowErrorLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnShowErrorLog.Image = global::zenteVex.Properties.Resources.Error;
			this._btnShowErrorLog.Location = new System.Drawing.Point(438, 23);
			this._btnShowErrorLog.Name = "_btnShowErrorLog";
			this._btnShowErrorLog.Size = new System.Drawing.Size(18, 18);
			this._btnShowErrorLog.TabIndex = 22;
			this._btnShowErrorLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._btnShowErrorLog.UseVisualStyleBackColor = true;
			this._btnShowErrorLog.Click += new System.EventHandler(this.BtnShowErrorLogClick);
			// 
			// DlgSettings
			// 
			this.AcceptButton = this._btnOK;
			this.ClientSize = new System.Drawing.Size(613, 152);
			this.Controls.Add(this._btnHelp);
			this.Controls.Add(this._grpDiagnose);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "zenteVex - Einstellungen";
			this._grpDiagnose.ResumeLayout(false);
			this._grpDiagnose.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.GroupBox _grpDiagnose;
		private System.Windows.Forms.Button _btnShowTraceLog;
		private System.Windows.Forms.Button _btnShowInfoLog;
		private System.Windows.Forms.Button _btnShowWarningLog;
		private System.Windows.Forms.Button _btnShowErrorLog;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox _cbDiagnoselevel;
		private System.Windows.Forms.LinkLabel _llDiagnoseDelete;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox _chkClearLogAtStart;
		private System.Windows.Forms.LinkLabel _llSupport;
		private com.mivenia.framework.common.ui.FramelessImageButton _btnHelp;
		private System.Windows.Forms.LinkLabel _llSettingsPath;
		private System.Windows.Forms.LinkLabel _llLoggerPath;
		#endregion
		
		readonly System.Windows.Forms.ToolTip _formToolTip=new System.Windows.Forms.ToolTip();

		#region Construction
		
		/// <summary>
		/// Constructor
		/// </summary>
		protected DlgSettings()
		{
			using(LogManager.GetTracer(Logger))
			{
				// Load and KeyDown are hooked after InitializeComponent, so OnLoad runs once the
				// controls exist.
				InitializeComponent();

				Load += OnLoad;
				KeyDown += OnKeyDown;
			}
		}

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
			using (LogManager.GetTracer(Logger))
			{
				// Close without setting DialogResult makes ShowDialog report Cancel, so
				// EditSettings returns false. The form's KeyPreview lets this fire whichever
				// control has focus.
				if (e.KeyCode == Keys.Escape)
				{
					Close();
	            }

				if (e.KeyCode == Keys.F1)
				{
					// F1 opens the same help page as the help button.
					ManagerDialog.OnHelp("serviceMgr.htm");
				}				
			}
        }

		/// <summary>
		/// Returns true only when the user confirmed with OK. Any other way of closing returns
		/// false.
		/// </summary>
		public static bool EditSettings(ManagerDialog parent)
		{
			using(LogManager.GetTracer(Logger))
			{
                var dlgProperties=new DlgSettings();
				if (dlgProperties.IsDisposed)
				{
					dlgProperties = new DlgSettings();
				}
				var res = dlgProperties.ShowDialog(parent) == DialogResult.OK;
				// A modal form is not disposed when it closes, so it is disposed here after its
				// result has been read.
				dlgProperties.Dispose();
				return res;
            }
        }

		void UpdateTooltips()
		{
			using(LogManager.GetTracer(Logger))
			{
				_formToolTip.ShowAlways = true;
				// Existing tooltips are cleared before each control gets its text again.
				_formToolTip.RemoveAll();
				_formToolTip.SetToolTip(_cbDiagnoselevel,"Intensität der Protokollierung");
				_formToolTip.SetToolTip(_chkClearLogAtStart,"Löscht alle Protokolle beim Programmstart");
				_formToolTip.SetToolTip(_btnShowTraceLog,"Zeigt detaillierte Diagnoseinformationen an");
				_formToolTip.SetToolTip(_btnShowInfoLog,"Zeigt die protokollierten Infos an");
				_formToolTip.SetToolTip(_btnShowWarningLog,"Zeigt die protokollierten Warnungen an");
				_formToolTip.SetToolTip(_btnShowErrorLog,"Zeigt die protokollierten Fehler an");
				_formToolTip.SetToolTip(_llDiagnoseDelete,"Löscht alle Protokolldateien");
				_formToolTip.SetToolTip(_llLoggerPath, "Öffnet den Windows Explorer im Pfad der Logdateien");
				_formToolTip.SetToolTip(_llSettingsPath, "Öffnet den Windows Explorer im Pfad der Einstellungen");
				_formToolTip.SetToolTip(_llSupport, "Diagnosedaten ansehen, bearbeiten und auf Wunsch an den mivenia Support senden");		
			}
		}

		void OnLoad(object sender, EventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				var diagnoseLevelText = ManagerDialog.PropertiesDiagnoseLevel;
				// A null or empty stored level falls back to the text "informationen". The text is
				// assigned directly, so the combo box shows any stored string even if it matches
				// none of its items.
				if(string.IsNullOrEmpty(diagnoseLevelText))
				{
					diagnoseLevelText = "informationen";
				}
				_cbDiagnoselevel.Text = diagnoseLevelText;
				_chkClearLogAtStart.Checked = ManagerDialog.PropertiesDeleteLogfilesAtStart;
				// Each log button is enabled only when LogManager reports entries of that kind.
				// For example, CountErrors 0 disables the error button.
				_btnShowErrorLog.Enabled = LogManager.CountErrors>0;
				_btnShowWarningLog.Enabled = LogManager.CountWarnings>0;
				_btnShowInfoLog.Enabled = LogManager.CountInfos>0;
				_btnShowTraceLog.Enabled = LogManager.HasDebug;
				UpdateTooltips();
			}
		}

        void BtnOKClick(object sender, EventArgs e)
        {
			using(LogManager.GetTracer(Logger))
			{
				// The level is saved as the combo box text, not as an index. Both properties are
				// set before LogConfiguration runs.
				ManagerDialog.PropertiesDiagnoseLevel = _cbDiagnoselevel.Text;
				ManagerDialog.PropertiesDeleteLogfilesAtStart = _chkClearLogAtStart.Checked;
				ManagerDialog.LogConfiguration();
				// DialogResult must be set before Close so that ShowDialog returns OK.
				DialogResult = DialogResult.OK;
                Close();
			}
        }

        /// <summary>
		/// Benutzer hat abgebrochen
		/// </summary>
		void BtnCancelClick(object sender, EventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				Close();
			}
		}

		void BtnShowErrorLogClick(object sender, EventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				// Process.Start with a file path opens the file in the program the shell
				// associates with it.
				Process.Start(LogManager.ErrorFile);
			}
		}

		void BtnShowWarningLogClick(object sender, EventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				Process.Start(LogManager.WarningFile);
			}
		}

		void BtnShowInfoLogClick(object sender, EventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				Process.Start(LogManager.InfoFile);
			}
		}

		void BtnShowTraceLogClick(object sender, EventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
				Process.Start(LogManager.DebugFile);
			}
		}

		/// <summary>
		/// Clears all four logs, then reads the counts again so the buttons reflect what remains.
		/// </summary>
		void ClearLogs()
		{
			using(LogManager.GetTracer(Logger))
			{
				LogManager.ClearDebug();
				LogManager.ClearInfo();
				LogManager.ClearWarning();
				LogManager.ClearError();
				_btnShowErrorLog.Enabled=LogManager.CountErrors>0;
				_btnShowWarningLog.Enabled=LogManager.CountWarnings>0;
				_btnShowInfoLog.Enabled=LogManager.CountInfos>0;
				_btnShowTraceLog.Enabled=LogManager.HasDebug;
			}
		}

		void LblDiagnoseDeleteClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using(LogManager.GetTracer(Logger))
			{
                ClearLogs();
			}
		}
        #endregion
        private void LlSupportClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The diagnose dialog runs modally and is disposed by the using block when it
				// closes.
				using (var dlg=new DlgDiagnose())
				{
					dlg.ShowDialog();
				}
			}
		}

		private void BtnHelpClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ManagerDialog.OnHelp("serviceMgr.htm");
			}
		}

        private void LblLoggerPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Process.Start(LogManager.LoggerPath);
            }
        }

		private void LlSettingsPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
            {
                // Pfad finden
                var fullpath = Path.GetDirectoryName(System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
                // The folder comes from the directory of the per-user config file, and Explorer is
                // started only if that folder exists.
                if (!String.IsNullOrEmpty(fullpath) && Directory.Exists(fullpath))
                {
                    Process.Start(fullpath);
                }
            }
		}
		
		
		#region Logging
		/// <summary>
		/// The shared static logger passed to every tracer in this class.
		/// </summary>
		static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSettings));
		#endregion
	}
}
