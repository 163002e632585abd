/*
 * Pairs a display label with the learning face it selects.
 */
namespace DorlaTo.LearningTools.AppCode
{
	public class FaceModel
	{
		/// <summary>
		/// 名称
		/// </summary>
		public string Display { get; set; }
		public LearningFace Face { get; set; }
	}
}
