/*
 * Contract exposing description and title text, a ZedGraph chart control, and a non-generic
 * collection of types.
 */
using System.Collections;
using ZedGraph;

namespace Zalvalix.MelveTec.Software.DriveScan.Graphis
{
	public interface ZedGraphDemo
	{
		string Description { get; }

		string Title { get; }

		ZedGraphControl ZedGraphControl { get; }

		ICollection Types { get; }
	}
}
