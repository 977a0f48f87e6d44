/*
 * Declares six category values, numbered from zero in declared order.
 */
namespace Zalvalix.MelveTec.Software.DriveScan.Graphis
{
	public enum DemoType
	{
		General,
		Bar,
		Line,
		Pie,
		Special,
		Tutorial
	}
}
