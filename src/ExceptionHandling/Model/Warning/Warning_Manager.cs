namespace ExceptionHandling.Model.Warning
{
	using System;

	/// <summary>
	/// Shows an error that a dialog caught to the user.
	/// </summary>
	public static class Warning_Manager
	{
		public static void MessageBox(Exception exception)
		{
			System.Windows.Forms.MessageBox.Show(exception.Message, exception.GetType().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
		}
	}
}
