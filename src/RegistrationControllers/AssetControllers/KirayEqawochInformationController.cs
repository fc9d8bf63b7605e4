/*
 * Holds only an empty controller class with no members.
 */
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class KirayEqawochInformationController
    {
    }
}
