/*
 * Declares an enum with no named values in UserDialogMessage.
 */
namespace UserDialogMessage
{
	public enum TypeCancelButton
	{
	}
}
