/*
 * Loads one text file whole into a monospaced, unwrapped text box; Speichern overwrites the file
 * with the edited text and closes with DialogResult.OK, while Abbrechen, as the form's
 * CancelButton, closes with Cancel and leaves the file as it was.
 */
using System;
using System.IO;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace zenteVex
{
	/// <summary>
	/// Shows a .config file for editing and writes it back on "Speichern".
	/// </summary>
	public class ConfigEditor : Form
	{
		#region Designer Code
		private System.Windows.Forms.TextBox _txtConfig;
		private System.Windows.Forms.Button _btnSave;
		private System.Windows.Forms.Button _btnCancel;

		void InitializeComponent()
		{
			this._txtConfig = new System.Windows.Forms.TextBox();
			this._btnSave = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _txtConfig
			// 
			this._txtConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this._txtConfig.Font = new System.Drawing.Font("Courier New", 9F);
			this._txtConfig.Location = new System.Drawing.Point(12, 12);
			this._txtConfig.Multiline = true;
			this._txtConfig.Name = "_txtConfig";
			this._txtConfig.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._txtConfig.Size = new System.Drawing.Size(660, 400);
			this._txtConfig.TabIndex = 0;
			this._txtConfig.WordWrap = false;
			// 
			// _btnSave
			// 
			this._btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSave.Location = new System.Drawing.Point(575, 421);
			this._btnSave.Name = "_btnSave";
			this._btnSave.Size = new System.Drawing.Size(97, 23);
			this._btnSave.TabIndex = 1;
			this._btnSave.Text = "Speichern";
			this._btnSave.UseVisualStyleBackColor = true;
			this._btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// _btnCancel
			// 
			this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(472, 421);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(97, 23);
			this._btnCancel.TabIndex = 2;
			this._btnCancel.Text = "Abbrechen";
			this._btnCancel.UseVisualStyleBackColor = true;
			// 
			// ConfigEditor
			// 
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(684, 456);
			this.Controls.Add(this._txtConfig);
			this.Controls.Add(this._btnSave);
			this.Controls.Add(this._btnCancel);
			this.MinimizeBox = false;
			this.Name = "ConfigEditor";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The file being edited.
		/// </summary>
		readonly string _path;

		#region Construction

		/// <summary>
		/// Opens the file and shows its text for editing.
		/// </summary>
		public ConfigEditor(string path)
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();

				_path = path;
				Text = "zenteVex - " + path;
				// A missing or unreadable path throws here, inside the constructor, so no editor
				// is made for it.
				_txtConfig.Text = File.ReadAllText(path);
				// Places the caret at the start with nothing selected, instead of the whole loaded
				// text being selected.
				_txtConfig.Select(0, 0);
			}
		}

		#endregion

		/// <summary>
		/// Writes the text back to the file and closes.
		/// </summary>
		void BtnSaveClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				File.WriteAllText(_path, _txtConfig.Text);
				Logger.InfoFormat("Konfigurationsdatei gespeichert: {0}", _path);
				// Setting DialogResult lets a ShowDialog caller tell a save from a cancel.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		#region Logging
		static readonly ILog Logger = LogManager.GetLogger(typeof(ConfigEditor));
		#endregion
	}
}
