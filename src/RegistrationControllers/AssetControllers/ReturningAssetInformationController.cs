/*
 * Declares a controller type that has no fields, methods or state.
 */
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class ReturningAssetInformationController
    {
    }
}
