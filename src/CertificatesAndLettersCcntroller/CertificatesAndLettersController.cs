using BridaRa.RegistrationEntities.HumanResourceEntities;
using BridaRa.CertificateAndLetterEntity;

namespace ZENNORIA.CertificatesAndLettersCcntroller
{
   /// <summary>
   /// Has no members; its using directives bring in entity namespaces that nothing here uses.
   /// </summary>
   public class CertificatesAndLettersController
    {
    }
}
