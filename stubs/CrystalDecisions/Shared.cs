// A plain stand-in for the outside report engine (Crystal Reports): CrystalDecisions.Shared.
namespace CrystalDecisions.Shared
{
	/// <summary>A parameter field of a report.</summary>
	public interface IParameterField
	{
		string Name { get; }
	}

	/// <summary>Export settings; the reports name it only for their toolbox bitmap.</summary>
	public class ExportOptions
	{
	}

	/// <summary>The request a cached report is asked for.</summary>
	public class RequestContext
	{
	}
}
