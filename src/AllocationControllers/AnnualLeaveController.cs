/*
 * Forwards annual-leave requests to AnnualLeaveEntity, one entity call per method, and passes
 * arguments and return values through unchanged. Each method creates its own AnnualLeaveEntity and
 * drops it on return, so the controller keeps no state between calls. Its methods can therefore be
 * called in any order. Null dictionaries and unknown ids reach the entity untouched, and a write's
 * outcome is known only from the bool the entity returns.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.AllocationEntities;

namespace ZENNORIA.AllocationControllers
{
    public class AnnualLeaveController
    {
        /// <summary>
        /// The day count travels as a separate argument beside the field dictionary; nothing here
        /// checks that reqDays is positive or that it agrees with any dates in alData.
        /// </summary>
        public bool SaveAnnualLeaveData(Dictionary<string, string> alData, int reqDays)
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.SaveAnnualLeaveData(alData, reqDays);
        }

        public DataTable LoadAnnualLeaveInformation()
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.LoadAnnualLeaveInformation();
        }

        public DataTable LoadAnnualLeaveInformation(int annualLeaveId)
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.LoadAnnualLeaveInformation(annualLeaveId);
        }

        /// <summary>
        /// Update passes rmnDays where save passes reqDays, and the two counts are not reconciled
        /// here.
        /// </summary>
        public bool UpdateAnnualLeaveData(Dictionary<string, string> alData, int rmnDays)
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.UpdateAnnualLeaveData(alData, rmnDays);
        }

        public DataTable LoadBossUnconfirmedAnnualLeaveForBoss()
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.LoadBossUnconfirmedAnnualLeaveForBoss();
        }

        public DataTable LoadAnnualLeaveForBoss(int alId)
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.LoadAnnualLeaveForBoss( alId);
        }

        /// <summary>
        /// The spelling Annua matches the entity method it calls, so a rename on either side must
        /// be made on both.
        /// </summary>
        public bool SendBossAnnuaLeaveConfirmationData(Dictionary<string, string> alBossData)
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.SendBossAnnuaLeaveConfirmationData(alBossData);
        }

        public DataTable LoadBossConfirmedAnnualLeave()
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.LoadBossConfirmedAnnualLeave();
        }

        /// <summary>
        /// The bDate dictionary and agId reach the entity as given, and the returned bool is the
        /// only sign of whether the step took effect.
        /// </summary>
        public bool AssureAnnualLeave(Dictionary<string,string> bDate,int agId)
        {
            AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
            return alEntity.AssureAnnualLeave(bDate,agId);
        }

         public bool CancelAnnualLeaveRequest(Dictionary<string,string> bDate)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.CancelAnnualLeaveRequest(bDate);
         }

         public DataTable LoadBossConfirmedAnnualLeave(int alId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadBossConfirmedAnnualLeave(alId);
         }

         public DataTable LoadBossConfirmedAnnualLeaveForLetter(int alId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadBossConfirmedAnnualLeaveForLetter(alId);
         }

         public DataTable LoadOnAnnualLeaveList()
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadOnAnnualLeaveList();
         }
         public DataTable LoadOnAnnualLeaveList(int alId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadOnAnnualLeaveList(alId);
         }

         public DataTable LoadDeadLinePassedList()
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadDeadLinePassedList();
         }

         public DataTable LoadDeadLinePassedList(int alId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadDeadLinePassedList(alId);
         }

         /// <summary>
         /// The date arrives as a plain string and is not parsed here, so its format is whatever
         /// the entity expects.
         /// </summary>
         public bool AssureReturn(int id, string confirmationDate, int ageId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.AssureReturn( id, confirmationDate,ageId);
         }

         /// <summary>
         /// Returns the entity's int directly, with no fallback applied here when alId matches
         /// nothing.
         /// </summary>
         public int GetAgeIdByALId(int alId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.GetAgeIdByALId(alId);
         }


         /// <summary>
         /// Keyed by employeeId rather than a leave id, unlike the other letter query,
         /// LoadBossConfirmedAnnualLeaveForLetter.
         /// </summary>
         public DataTable LoadEmployeeAnnualLeaveInformationForLetter(int employeeId)
         {
             AnnualLeaveEntity alEntity = new AnnualLeaveEntity();
             return alEntity.LoadEmployeeAnnualLeaveInformationForLetter(employeeId);

         }
    }
}
