/*
 * Modes for showing a native dialog.
 */
namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE				=  0,
		FAST_APP_SWITCH_SHARE_DIALOG	=  1,
	}
	
}
