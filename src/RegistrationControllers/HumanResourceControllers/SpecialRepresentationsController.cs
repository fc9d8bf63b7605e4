/*
 * Forwards wukilina records and their abnet rows to SpecialRepresentationsEntity. It covers save
 * and update, boss confirmation lists and confirmation, HR assurance or cancellation, and letter
 * data. Each method makes a fresh entity, passes its arguments unchanged and returns the entity's
 * result, so the controller holds no state. Several controller method names differ from the entity
 * methods they call.
 */
using System.Collections.Generic;
using BridaRa.RegistrationEntities.HumanResourceEntities;
using System.Data;

namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
   public class SpecialRepresentationsController
    {

       /// <summary>
       /// Calls the entity's SavaWuklnaData. The abnet table rides alongside the dictionary and is
       /// not inspected here.
       /// </summary>
       public bool SavaWukilinaData(Dictionary<string, string> wData, DataTable abnet)
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.SavaWuklnaData(wData, abnet);
       }
        /// <summary>
       /// loadd all wukilina data
        /// </summary>
        /// <returns></returns>
       public DataTable LoadWukilinaInformation()
       {
           // The parameterless load calls LoadAgelgayInformation on the entity, while the id
           // overload below calls LoadWukilinaInformation. The two overloads therefore reach
           // differently named entity methods.
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.LoadAgelgayInformation();
       }

       public DataTable LoadWukilinaInformation(int id)
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.LoadWukilinaInformation(id);
       }

       public DataTable LoadAbnetData(int p)
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.LoadAbnetData(p);
       }

       /// <summary>
       /// Returns void, so the caller gets no count or flag for removed abnet rows. It only sees an
       /// exception if the entity throws.
       /// </summary>
       public void RemoveAbnetTemhrtoch(int personId)
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           specialRepresentationsEntity.RemoveAbnetTemhrtoch(personId);
       }

       public bool UpdateWukilinaData(Dictionary<string, string> wData, DataTable abnet)
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
          return specialRepresentationsEntity.UpdateWukilinaData(wData, abnet);
       }

       public DataTable LoadBossUnconfirmedWukilnaList()
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.LoadBossUnconfirmedWukilnaList();
       }

        public bool SendBossWukilnaConfirmationData(Dictionary<string, string> bossData)
       {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.SendBossWukilnaConfirmationData(bossData);

       }

        public DataTable LoadBossConfirmedWukilnaList()
        {
            SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
            return specialRepresentationsEntity.LoadBossConfirmedWukilnaList();
        }

        /// <summary>
        /// confrmationDate is a string, not a DateTime, and is forwarded unparsed. It goes to the
        /// entity together with HRName, wukilnaId and agelgayId, in that order.
        /// </summary>
        public bool AssureWukilnaProcess(string  HRName, int wukilnaId, string confrmationDate,int agelgayId)
        {
            SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
            return specialRepresentationsEntity.AssureWukilnaProcess(HRName,wukilnaId, confrmationDate,agelgayId);
        }

        /// <summary>
        /// Maps to the entity's CancelWukilnaProcess, passing the id and the date string unparsed.
        /// </summary>
        public bool CancelWukilnaRequest(int wukilnaId, string confirmationDate)
        {
            SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
            return specialRepresentationsEntity.CancelWukilnaProcess(wukilnaId, confirmationDate);
        }

        public DataTable GetEmployeeWukilnaInformationForLetter(int employeeId)
        {
            SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
            return specialRepresentationsEntity.GetEmployeeWukilnaInformationForLetter(employeeId);
        }

        /// <summary>
        /// Loads abnet rows keyed by wukilinaId, whereas LoadAbnetData above takes an int named p.
        /// Each of the two calls its own entity method.
        /// </summary>
        public DataTable LoadAbnetDataForWUkilina(int wukilinaId)
        {
           SpecialRepresentationsEntity specialRepresentationsEntity = new SpecialRepresentationsEntity();
           return specialRepresentationsEntity.LoadAbnetDataForWUkilina(wukilinaId);
        }
    }
}
