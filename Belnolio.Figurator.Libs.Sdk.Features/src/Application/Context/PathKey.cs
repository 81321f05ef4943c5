namespace Belnolio.Figurator.Libs.Sdk.Features.Application.Context
{
	/// <summary>
	/// Names used through nameof: the context key of the server address and the first path segment
	/// of the entity routes.
	/// </summary>
	public enum PathKey
	{
		BaseUrl,
		belnolio
	}

	/// <summary>
	/// Path segments under an entity route, written in lower case.
	/// </summary>
	public enum EntityMainPath
	{
		Print
	}
}
