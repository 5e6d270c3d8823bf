/*
 * Holds file-dialog settings as properties and copies them onto a new OpenFileDialog or
 * SaveFileDialog each time one is shown, returning the chosen path. Cancel and exceptions both
 * return an empty string; an exception is also shown in an error message box. Settings persist
 * between calls, so one instance can be reused, but the chosen path is not written back into
 * p_FileName.
 */
using System;
using System.Windows.Forms;

public class clsFileDialog
{
	private string m_title = string.Empty;
	public string p_Title {
		get { return m_title; }
		set { m_title = value; }
	}

	private string m_initialDirectory = string.Empty;
	public string p_InitialDirectory {
		get { return m_initialDirectory; }
		set { m_initialDirectory = value; }
	}

	private string m_fileName = string.Empty;
	public string p_FileName {
		get { return m_fileName; }
		set { m_fileName = value; }
	}

	private string m_filter = string.Empty;
	public string p_Filter {
		get { return m_filter; }
		set { m_filter = value; }
	}

	/// <summary>
	/// 1-based, as in the dialog classes: 1 selects the first description/pattern pair of the
	/// filter.
	/// </summary>
	private int m_filterIndex = 1;
	public int p_FilterIndex {
		get { return m_filterIndex; }
		set { m_filterIndex = value; }
	}

	private bool m_restoreDirectory = false;
	public bool p_RestoreDirectory {
		get { return m_restoreDirectory; }
		set { m_restoreDirectory = value; }
	}

	private bool m_multiselect = false;
	public bool p_Multiselect {
		get { return m_multiselect; }
		set { m_multiselect = false; }
	}

	private bool m_showHelp = false;
	public bool p_ShowHelp {
		get { return m_showHelp; }
		set { m_showHelp = false; }
	}

	private bool m_showReadOnly = false;
	public bool p_ShowReadOnly {
		get { return m_showReadOnly; }
		set { m_showReadOnly = value; }
	}

	/// <summary>
	/// Only takes effect when p_ShowReadOnly is true; the save dialog does not use either setting.
	/// </summary>
	private bool m_readOnlyChecked = true;
	public bool p_ReadOnlyChecked {
		get { return m_readOnlyChecked; }
		set { m_readOnlyChecked = value; }
	}

	private bool m_checkFileExists = true;
	public bool p_CheckFileExists {
		get { return m_checkFileExists; }
		set { m_checkFileExists = value; }
	}

	private bool m_checkPathExists = true;
	public bool p_CheckPathExists {
		get { return m_checkPathExists; }
		set { m_checkPathExists = value; }
	}

	private bool m_addExtension = true;
	public bool p_AddExtension {
		get { return m_addExtension; }
		set { m_addExtension = value; }
	}

	private bool m_validateNames = true;
	public bool p_ValidateNames {
		get { return m_validateNames; }
		set { m_validateNames = value; }
	}

	public string fnc_strOpenFile()
	{
		// With a null owner, ShowDialog uses the currently active window as the parent.
		return fnc_strOpenFile(null);
	}

	public string fnc_strOpenFile(Form owner)
	{
		try
		{
			System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
			dialog.Title = m_title;
			dialog.InitialDirectory = m_initialDirectory;
			dialog.FileName = m_fileName;
			dialog.Filter = m_filter;
			dialog.FilterIndex = m_filterIndex;
			dialog.RestoreDirectory = m_restoreDirectory;
			dialog.Multiselect = m_multiselect;
			dialog.ShowHelp = m_showHelp;
			dialog.ShowReadOnly = m_showReadOnly;
			dialog.ReadOnlyChecked = m_readOnlyChecked;
			dialog.CheckFileExists = m_checkFileExists;
			dialog.CheckPathExists = m_checkPathExists;
			dialog.AddExtension = m_addExtension;
			dialog.ValidateNames = m_validateNames;
			dialog.RestoreDirectory = m_restoreDirectory;

			// FileName holds the selected path only when the user confirms with OK.
			if (dialog.ShowDialog(owner) == DialogResult.OK) {
				return dialog.FileName;
			} else {
				dialog.Dispose();
				return string.Empty;
			}
		} catch (Exception ex) {
			// An exception, such as the one thrown when a malformed filter string is assigned, is
			// shown and turned into an empty result, so callers cannot tell it apart from cancel.
			MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return string.Empty;
		}
	}

	public string fnc_strSaveFile()
	{
		return fnc_strSaveFile(null);
	}

	public string fnc_strSaveFile(Form owner)
	{
		try
		{
			System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
			dialog.Title = m_title;
			dialog.InitialDirectory = m_initialDirectory;
			dialog.FileName = m_fileName;
			dialog.Filter = m_filter;
			dialog.FilterIndex = m_filterIndex;
			dialog.RestoreDirectory = m_restoreDirectory;
			dialog.ShowHelp = m_showHelp;
			// With CheckFileExists left at its default of true, the save dialog accepts only names
			// of files that already exist.
			dialog.CheckFileExists = m_checkFileExists;
			dialog.CheckPathExists = m_checkPathExists;
			dialog.AddExtension = m_addExtension;
			dialog.ValidateNames = m_validateNames;
			dialog.RestoreDirectory = m_restoreDirectory;

			if (dialog.ShowDialog() == DialogResult.OK) {
				return dialog.FileName;
			} else {
				dialog.Dispose();
				return string.Empty;
			}
		} catch (Exception ex) {
			MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return string.Empty;
		}
	}

}
