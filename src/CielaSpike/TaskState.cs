namespace CielaSpike
{
    /// <summary>
	/// Task状态
	/// </summary>
	public enum TaskState
	{
		/// <summary>
		/// 初始化
		/// </summary>
		Init,

		/// <summary>
		/// 执行中
		/// </summary>
		Running,


		/// <summary>
		/// 完成
		/// </summary>
		Done,

		/// <summary>
		/// 取消
		/// </summary>
		Cancelled,

		/// <summary>
		/// 失败
		/// </summary>
		Error
	}
}
