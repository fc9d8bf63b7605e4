/*
 * Routes edget ziwuwur requests to EdgetZiwuwurEntity: saving and updating them, listing them for
 * boss and HR confirmation, recording confirmation, cancellation and assurance, and loading data
 * for letters. Each method makes its own entity, forwards its arguments and returns the entity's
 * result unchanged, so the controller holds no state. This class enforces no order among the save,
 * boss confirmation, cancellation and assurance calls; each can be invoked on its own.
 */
using System.Collections.Generic;
using BridaRa.RegistrationEntities.HumanResourceEntities;
using System.Data;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
   public class EdgetZiwuwurController
    {

       /// <summary>
       /// The dictionary goes to the entity unchecked. A null or incomplete map is left for the
       /// entity to handle, and its exceptions are not caught here.
       /// </summary>
       public bool SaveEdgetZiwuwurData(Dictionary<string,string> ezData)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
          return edgetZiwuwurEntity.SaveEdgetZiwuwurData(ezData);
       }
        /// <summary>
        /// //load all data
        /// </summary>
        /// <returns></returns>
       public DataTable LoadEdgetZiwuwurInformation()
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadEdgetZiwuwurInformation();
       }

       /// <summary>
       /// izId is forwarded as is. This controller does no range check for zero or negative ids.
       /// </summary>
       public DataTable LoadEdgetZiwuwurInformation( int izId)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadEdgetZiwuwurInformation(izId);
       }

       public bool UpdateEdgetZiwuwurData(Dictionary<string, string> ezData)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.UpdateEdgetZiwuwurData(ezData);
       }

       public DataTable LoadBossEdgatZiwuwuwrConfirmatios()
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadBossEdgatZiwuwuwrConfirmatios();
       }
       /// <summary>
       //laod edgetziwuwur for boss by id
       /// </summary>
       /// <param name="ezId"></param>
       /// <returns></returns>
       public DataTable LoadEdgetziwuwurForBoss(int ezId)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadEdgetziwuwurForBoss(ezId);
       }

       /// <summary>
       /// conData passes straight through. The returned bool is whatever the entity reports for
       /// recording the boss confirmation.
       /// </summary>
       public bool SendBossEdgetZiwuwuwrConfirmationData(Dictionary<string, string> conData)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.SendBossEdgetZiwuwuwrConfirmationData(conData);
       }
       /// <summary>
       //load all unconfirmed ziwuwur for hr
       /// </summary>
       /// <returns></returns>
       public DataTable LoadHRUnconfirmedEdgetZiwuwur()
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadHRUnconfirmedEdgetZiwuwur();
       }

       public DataTable LoadBosseUnconfirmedEdgetZiwuwurList()
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadBosseUnconfirmedEdgetZiwuwurList();
       }

       /// <summary>
       /// Cancel and assure both take the same kind of dictionary but call separate entity methods.
       /// Nothing in this class stops both from being called for one request.
       /// </summary>
       public bool CancelEdgetZiwuwuwrRequest(Dictionary<string, string> bData)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.CancelEdgetZiwuwuwrRequest(bData);
       }
      
       public bool AssureEdgetZiwuwuwr(Dictionary<string, string> bData)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.AssureEdgetZiwuwuwr(bData);
       }

       /// <summary>
       /// Returns the int the entity yields for fName. How an unknown or duplicate name maps to a
       /// value is decided in the entity, not here.
       /// </summary>
       public int GetIdByFullName(string fName)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.GetIdByFullName(fName);
       }

       /// <summary>
       /// This overloads the parameterless HR list by forwarding an id. Each of the two calls its
       /// own matching entity overload.
       /// </summary>
       public DataTable LoadHRUnconfirmedEdgetZiwuwur(int id)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadHRUnconfirmedEdgetZiwuwur(id);
       }

       public DataTable LoadBossUnconfirmedEdgetZwuwurForBoss()
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadBossUnconfirmedEdgetZwuwurForBoss();
       }

       /// <summary>
       /// value is passed through unchanged, and the string comes back from the entity. This class
       /// keeps no lookup table of its own.
       /// </summary>
       public string GetChangeTypeByValue(int value)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.GetChangeTypeByValue(value);
       }

       public DataTable LoadEEdgetZiwuwurListReportForLetter(int employeeId)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadEEdgetZiwuwurListReportForLetter(employeeId );
       }
       
       public DataTable LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(int eId)
       {
           EdgetZiwuwurEntity edgetZiwuwurEntity = new EdgetZiwuwurEntity();
           return edgetZiwuwurEntity.LoadHRUnconfirmedEdgetZiwuwurForLetterFromHome(eId);
       }
    }
}
