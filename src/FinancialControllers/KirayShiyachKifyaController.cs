/*
 * Declares an empty controller class with no members or behavior.
 */
namespace ZENNORIA.FinancialControllers
{
    public class KirayShiyachKifyaController
    {
    }
}
