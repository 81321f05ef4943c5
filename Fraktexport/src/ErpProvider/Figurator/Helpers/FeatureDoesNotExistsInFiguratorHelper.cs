using Fraktexport.Controllers;

namespace Fraktexport.ErpProvider.Figurator.Helpers
{
  /// <summary>
  /// Reports a write-back setting that Figurator does not support. The send goes on without it.
  /// </summary>
  public static class FeatureDoesNotExistsInFiguratorHelper
  {
    public static void NotImplemented(string message)
    {
      LogController.Instance.NewMessage(message);
    }
  }
}
