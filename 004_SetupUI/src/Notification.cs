namespace SetupUI {
	/// <summary>
	/// What changed in an operation when it raises Updated.
	/// </summary>
	public enum Notification {
		Progress,
		StartFilesInUse,
		EndFilesInUse,
		Finished,
		DotNetFinished
	};
}
