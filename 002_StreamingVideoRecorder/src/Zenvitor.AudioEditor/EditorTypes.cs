using System;

namespace Zenvitor.AudioEditor
{
	public delegate void EditorProcessChangedHandler(Editor sender, int process);
	public delegate void EditorEventHandler(Editor sender, EditorEventArgs e);
	public delegate void PlayerStateChangedHandler(enumPlayerState state);
	public delegate void PlayerPositionChangedHandler(long positionMs, string positionText);

	public enum enumEditorState
	{
		Unknown,
		Initialing,
		Initialized,
		Loading,
		Analyzing,
		AnalyzeEnded,
		Editing,
		EditEnded,
		Exporting,
		Exported,
		Error,
		Processing,
		Play,
		Record,
		Save,
	}

	public enum enumExportQuality
	{
		Low,
		Standard,
		High,
	}

	public enum enumExportRange
	{
		All,
		Selection,
	}

	public enum enumPlayerState
	{
		PlayAll,
		PlaySel,
		PlayPaused,
		PlayEnded,
	}

	public enum EditorMenuCode
	{
		FILE_LOAD,
		FILE_SAVE_AS,
		FILE_CLOSE,
		EDIT_CUT,
		EDIT_COPY,
		EDIT_PASTE_APPEND,
		EDIT_PASTE_INSERT,
		EDIT_PASTE_MIX,
		EDIT_DELETE_SELECT,
		EDIT_REDUCE_TO_SELECT,
		EDIT_SELECT_ALL,
		EDIT_INVERT_SELECT,
		TOOL_INSERT_SILENCE,
		TOOL_APPEND_SOUND_FILE,
		TOOL_INSERT_SOUND_FILE,
		TOOL_MIX_SOUND_FILE,
		TOOL_OVERWRITE_WITH_SOUND_FILE,
		ZOOM_TO_SELECT,
		ZOOM_TO_FULL_WAVE,
		ZOOM_IN,
		ZOOM_OUT,
	}

	/// <summary>
	/// A snapshot of the editor's state, durations and available operations.
	/// </summary>
	public class EditorEventArgs : EventArgs
	{
		public enumEditorState State;
		public string ErrorMessage;
		public string ExportedFile;

		public string TotalDuration;
		public string VisibleRangeBegin;
		public string VisibleRangeEnd;
		public string VisibleRangeDuration;
		public string SelectionBegin;
		public string SelectionEnd;
		public string SelectionDuration;
		public long SelectionDurationMS;

		public bool IsExportAvailable;
		public bool IsCutAvailable;
		public bool IsCopyAvailable;
		public bool IsPasteAppendModeAvailable;
		public bool IsPasteInsertModeAvailable;
		public bool IsPasteMixModeAvailable;
		public bool IsDeleteSelectionAvailable;
		public bool IsReduceToSelectionAvailable;
		public bool IsSelectAllAvailable;
		public bool IsInvertSelectionAvailable;
		public bool IsInsertSilenceAvailable;
		public bool IsAppendFileAvailable;
		public bool IsInsertFileAvailable;
		public bool IsMixFileAvailable;
		public bool IsZoomInAvailable;
		public bool IsZoomOutAvailable;
		public bool IsZoomToFullAvailable;
		public bool IsZoomToSelectionAvailable;
	}
}

namespace Zenvitor.AudioEditor.UI
{
}
