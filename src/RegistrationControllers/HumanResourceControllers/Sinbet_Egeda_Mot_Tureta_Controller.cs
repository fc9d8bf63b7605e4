/*
 * Relays a human-resource request workflow to Sinbet_Egeda_Mot_Tureta_Entity. The workflow covers
 * saving and updating requests, listing them for the boss, recording boss confirmation or
 * cancellation, HR assurance, type lookup, suspension lists and letter data. Each method
 * constructs its own entity and returns its value unchanged, so the controller shares no state and
 * validates no input. Several names are overloaded: the parameterless form returns a list and the
 * id form returns one record's data, each reaching the matching entity overload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntities.HumanResourceEntities;
namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    public class Sinbet_Egeda_Mot_Tureta_Controller
    {
        /// <summary>
        /// The field names inside smData are set by the entity; the controller only passes the
        /// dictionary along.
        /// </summary>
        public bool SaveData(Dictionary<string,string> smData)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.SaveData(smData);
        }
        public DataTable LoadSibetMotEgedaTuretaInformation()
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSibetMotEgedaTuretaInformation();
        }
        public bool UpdateData(Dictionary<string, string> smData)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.UpdateData(smData);
        }
        public DataTable LoadSibetMotEgedaTuretaInformation(int smId)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSibetMotEgedaTuretaInformation(smId);
        }        
        public DataTable LoadSibetMotEgedaTuretaInformationForBoss()
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSibetMotEgedaTuretaInformationForBoss();
        }
        /// <summary>
        /// Takes its confirmation fields as a dictionary, like CancelSMETRequest(Dictionary) below.
        /// </summary>
        public bool SendBossConfirmationData(Dictionary<string, string> bData)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.SendBossConfirmationData(bData);
        }
        public DataTable LoadSibetMotEgedaTuretaInformationForBoss(int smId)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSibetMotEgedaTuretaInformationForBoss(smId);
        }
        public DataTable LoadBossCOnfirmedSibetMotEgedaTuretaInformation()
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadBossCOnfirmedSibetMotEgedaTuretaInformation();
        }
        /// <summary>
        /// Dictionary overload of CancelSMETRequest; the (date, id) overload further down reaches a
        /// different entity method.
        /// </summary>
        public bool CancelSMETRequest(Dictionary<string, string> bData)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.CancelSMETRequest(bData);
        }
        public DataTable LoadBossCOnfirmedSibetMotEgedaTuretaInformation(int smetId)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadBossCOnfirmedSibetMotEgedaTuretaInformation(smetId);
        }
        public DataTable LoadBossUnConfirmedSibetMotEgedaTuretaInformation(int smetId)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadBossUnConfirmedSibetMotEgedaTuretaInformation(smetId);
        }
        /// <summary>
        /// Returns the entity's int as is; the meaning of each type value is defined in the entity,
        /// not here.
        /// </summary>
        public int GetSMETType(int Id)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.GetSMETType(Id);
        }
        /// <summary>
        /// Boolean is the same type as bool. Arguments go on in the order HR name, date string,
        /// then id.
        /// </summary>
        public Boolean AssureSMEData(string HRName, string date, int id)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.AssureSMEData(HRName, date, id);
        }
        /// <summary>
        /// Unlike the dictionary overload, this needs only a date string and the record id.
        /// </summary>
        public Boolean CancelSMETRequest(string date, int id)
        { 
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.CancelSMETRequest(date, id);        
        }
        public DataTable GetEmployeeSMETForLetter(int employeeId)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.GetEmployeeSMETForLetter(employeeId);
        }
        /// <summary>
        /// Keyed by employeeId, unlike the smetId overload of
        /// LoadBossUnConfirmedSibetMotEgedaTuretaInformation.
        /// </summary>
        public DataTable LoadBossUnConfirmedSibetMotEgedaTuretaInformationFromHome(int employeeId)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadBossUnConfirmedSibetMotEgedaTuretaInformationFromHome(employeeId);
        }
        public DataTable LoadSuspentionMemebersDeadLineOn()
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSuspentionMemebersDeadLineOn();
        }
        /// <summary>
        /// Id overload of the list method above, which narrows the result to one SMETID.
        /// </summary>
        public DataTable LoadSuspentionMemebersDeadLineOn(int SMETID)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSuspentionMemebersDeadLineOn(SMETID);
        }
        public DataTable LoadOnSuspensionMembers()
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadOnSuspensionMembers();
        }
        /// <summary>
        /// Calls a separate entity method from LoadSuspentionMemebersDeadLineOn; the controller
        /// does not relate the two.
        /// </summary>
        public DataTable LoadSuspensionDeadlineMembers()
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSuspensionDeadlineMembers();
        }
        /// <summary>
        /// Returns the letter data for one suspension by smetID, whereas GetEmployeeSMETForLetter
        /// looks up by employee.
        /// </summary>
        public DataTable LoadSuspentionInformationForLetter(int smetID)
        {
            Sinbet_Egeda_Mot_Tureta_Entity sm = new Sinbet_Egeda_Mot_Tureta_Entity();
            return sm.LoadSuspentionInformationForLetter(smetID);
        }
}        
}
