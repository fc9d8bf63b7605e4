/*
 * Declares an empty controller class with no members or behavior.
 */
using BridaRa.RegistrationEntities.HumanResourceEntities;

namespace ZENNORIA.CertificatesAndLettersCcntroller
{
   public class CertificatesAndLettersController
    {
    }
}
