/*
 * Passes human-resource employee operations straight through to AgelgayInformationEntity. It
 * creates a new entity instance on every call, so nothing is shared or cached between calls. The
 * operations cover registering and updating employees with phone, abnet and photo data, family and
 * reference records, removal of phone and abnet rows, department and salary assignment, annual
 * leave, recruitment review by a boss and by HR, letters, and searches. The controller adds no
 * checks, transactions or ordering, so the caller must sequence related calls itself. Bool results
 * and returned tables come from the entity unchanged.
 */
using System;
using System.Collections.Generic;
using BridaRa.RegistrationEntities.HumanResourceEntities;
using BridaRa.RegistrationEntity;
using System.Data;
namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    public class AgelgayInformationController
    {
        /// <summary>
        /// Saves the core record with phone rows, abnet rows and photo bytes in one call.
        /// SaveAgelgayBasicData, SaveAgelgayAddressData and SaveAgelgayPhotoWithDescription further
        /// down split the same kinds of data into separate calls.
        /// </summary>
        public bool SaveAgelgayData(Dictionary<String, String> data, DataTable phone, DataTable abnet, Byte[] photo)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SaveAgelgayData(data, phone, abnet, photo);

        }
        /// <summary>
        /// Family fields arrive as a string dictionary whose key names are defined by the entity.
        /// </summary>
        public bool SaveFamilyData(Dictionary<String, String> familyData)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SaveFamilyData(familyData);

        }
        /// <summary>
        /// Saves the reference with its phone rows.
        /// </summary>
        public bool SaveReferenceData(Dictionary<String, String> referenceData, DataTable phones)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SaveReferenceData(referenceData, phones);

        }
        /// <summary>
        /// The three parameterless loads that follow return separate employee lists; which rows and
        /// columns each holds is decided by the entity.
        /// </summary>
        public DataTable LoadAgelgayInformation()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAgelgayInformation();
        }
        public DataTable LoadAgelgayInformationForAddresssAndPhoto()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAgelgayInformationForAddresssAndPhoto();
        }
        /// <summary>
        /// Despite the spelling, this forwards to the entity's LoadAgelgayInformation overload that
        /// takes an id.
        /// </summary>
        public DataTable LoaAgelgayInformation(int id)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAgelgayInformation(id);
        }
        /// <summary>
        /// Both the address load and the abnet load are keyed by the person id.
        /// </summary>
        public DataTable LoadAdressData(int personId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAdressData(personId);
        }
        public DataTable LoadAbnetData(int personId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAbnetData(personId);
        }

        public DataTable LoadFamilyInformation()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadFamilyInformation();
        }
        /// <summary>
        /// Overload narrowed to a single family record by its id.
        /// </summary>
        public DataTable LoadFamilyInformation(int familyId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadFamilyInformation(familyId);
        }
        public DataTable LoadReferenceInformation()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadReferenceInformation();
        }
        public DataTable LoadReferenceInformation(int referenceId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadReferenceInformation(referenceId);
        }
        /// <summary>
        /// The reference address lookup is keyed by the reference id, not the person id.
        /// </summary>
        public DataTable LoadReferenceAdressData(int refeId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadReferenceAdressData(refeId);
        }

        /// <summary>
        /// Forwards to the entity's UpdateAgelgayData with the same four arguments.
        /// </summary>
        public bool UpdateAgelgayInformation(Dictionary<String, String> basicData, DataTable phone, DataTable abnet, Byte[] photo)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateAgelgayData(basicData, phone, abnet, photo);
        }
        /// <summary>
        /// Has the same parameters as UpdateAgelgayInformation but is routed to a separate entity
        /// method, so the caller chooses which one applies.
        /// </summary>
        public bool UpdateAgelgayNewPhone(Dictionary<String, String> data, DataTable phone, DataTable abnet, Byte[] photo)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateAgelgayNewPhone(data, phone, abnet, photo);
        }
        public bool UpdateFamilyData(Dictionary<String, String> fData)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateFamilyData(fData);

        }
        /// <summary>
        /// UpdateReferenceInformation and UpdateReferenceWithNewPhone take the same single
        /// dictionary and differ only in which entity method receives it.
        /// </summary>
        public bool UpdateReferenceInformation(Dictionary<String, String> refrenceDdata)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateReferenceInformation(refrenceDdata);

        }
        public bool UpdateReferenceWithNewPhone(Dictionary<String, String> refrenceData)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateReferenceWithNewPhone(refrenceData);
        }

        /// <summary>
        /// The three Remove methods return nothing, so a caller cannot learn from them whether any
        /// rows were removed.
        /// </summary>
        public void RemoveAbnetTemhrtoch(int personId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            agelgayInformationEntity.RemoveAbnetTemhrtoch(personId);
        }
        public void RemovePhoneAdrees(int personId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            agelgayInformationEntity.RemovePhoneAdrees(personId);
        }
        /// <summary>
        /// Keyed by reference id, unlike the two Remove methods above, which take a person id.
        /// </summary>
        public void RemoveReferencePhoneAdrees(int referenceId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            agelgayInformationEntity.RemoveReferencePhoneAdrees(referenceId);
        }
        /// <summary>
        /// Sets the employee's department, given by its name, and salary.
        /// </summary>
        public void SetSiraZerf(int ageId, string siraZerf, int nSalary)
        {
            // Resolves the department name to an id with AgelglotZerfEntity.GetIdByName, then
            // hands that id and the salary to the entity's SetSiraZerfSalary in one expression.
            new AgelgayInformationEntity().SetSiraZerfSalary(ageId, new AgelglotZerfEntity().GetIdByName(siraZerf), nSalary);
        }
        /// <summary>
        /// Takes the department id directly, for callers that already hold it, together with a
        /// decimal salary.
        /// </summary>
        public void SetSiraZerfSalary(int ageId, int siraZerf, decimal nSalary)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            agelgayInformationEntity.SetSiraZerfSalary(ageId, siraZerf, nSalary);
        }
        /// <summary>
        /// GetFullNameById and GetIdByFullName convert between id and full name in opposite
        /// directions; how names are matched is up to the entity.
        /// </summary>
        public String GetFullNameById(int agelgayId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.GetFullNameById(agelgayId);
        }
        /// <summary>
        /// Returns the available-day count as an int taken directly from the entity.
        /// </summary>
        public int GetAvailableDays(int agId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.GetAvailableDays(agId);
        }
        public int GetIdByFullName(string fullName)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.GetIdByFullName(fullName);
        }
        /// <summary>
        /// Forwards smetId as the new status value; the controller does not check it.
        /// </summary>
        public void SetAgelgayActivinessStatus(int agId, int smetId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
             agelgayInformationEntity.SetAgelgayActivinessStatus(agId,smetId);
        }
        /// <summary>
        /// Boss stage of recruitment review: load the pending list here, then send the decision as
        /// a dictionary through SendBossRecurementConfirmationData.
        /// </summary>
        public DataTable LoadBossUnconfirmedRecuriments()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadBossUnconfirmedRecuriments();
        }
        public bool SendBossRecurementConfirmationData(Dictionary<string, string> bossData)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SendBossRecurementConfirmationData(bossData);
        }

        /// <summary>
        /// HR stage: loads records for HR. AssureRecurement or CancelRecurementRequest then act on
        /// them with the HR name, the id and the confirmation date as text.
        /// </summary>
        public DataTable LoadHRUnconfirmedRecuriments()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadHRUnconfirmedRecuriments();
        }

        public bool AssureRecurement(string HRName,int ageId,string hrConfirmationDate)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.AssureRecurement(HRName, ageId, hrConfirmationDate);
        }

        public bool CancelRecurementRequest(string HRName, int ageId, string hrConfirmationDate)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.CancelRecurementRequest(HRName, ageId, hrConfirmationDate);
        }

        /// <summary>
        /// This single-record load and the HR one below it forward under their own spelling. The
        /// LoadBossUnconfirmedRecuriments overload with an id reaches a separate entity method.
        /// </summary>
        public DataTable LoaBossUnConfirmedAgelgayInformation(int ageId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoaBossUnConfirmedAgelgayInformation(ageId);
        }

        public DataTable LoaHRUnconfirmedAgelgayInformation(int ageId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoaHRUnconfirmedAgelgayInformation(ageId);
        }

        public DataTable LoadBossUnconfirmedRecuriments(int ageId)
        {

            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadBossUnconfirmedRecuriments(ageId);
        }
        /// <summary>
        /// Returns the department as a string for the given id.
        /// </summary>
        public string GetAgelgaySiraZerf(int agelgayId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.GetAgelgaySiraZerf(agelgayId);
        }

        /// <summary>
        /// Step-wise save of the base record with its abnet table; the address and the photo are
        /// stored by the next two methods.
        /// </summary>
        public bool SaveAgelgayBasicData(Dictionary<String, String> basicData,DataTable abnetT)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SaveAgelgayBasicData(basicData,abnetT);
        }
        public bool SaveAgelgayAddressData(Dictionary<String, String> adress, DataTable phone)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SaveAgelgayAddressData(adress, phone);
        }
        /// <summary>
        /// The id, description and image bytes are forwarded in the order the entity expects.
        /// </summary>
        public bool SaveAgelgayPhotoWithDescription(int agelgayId, string description, Byte[] imgFile)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SaveAgelgayPhotoWithDescription(agelgayId, description, imgFile);
        }
        public bool UpdateAgelgayBasicData(Dictionary<String, String> basicData, DataTable abnet)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateAgelgayBasicData(basicData, abnet);
        }
        /// <summary>
        /// The three address updates share one signature and differ only in the entity method
        /// called, so the caller must pick the one that matches how the phone table changed.
        /// </summary>
        public bool UpdateAgelgayAddressWithPhone(Dictionary<String, String> address, DataTable phone)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateAgelgayAddressWithPhone(address, phone);
        }
        public bool UpdateAgelgayAddressWithPhoneChangeInformation(Dictionary<String, String> address, DataTable phone)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateAgelgayAddressWithPhoneChangeInformation(address, phone);
        }
        public bool UpdateAgelgayAddressWithadditionalPhone(Dictionary<String, String> address, DataTable phone)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.UpdateAgelgayAddressWithadditionalPhone(address, phone);
        }
        public DataTable LoaAgelgayInformationForLetter(int agId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoaAgelgayInformationForLetter(agId);
        }
      
        /// <summary>
        /// Parameterless list used for annual leave generation. IsAnnualLeaveGenerated gets its
        /// bool from an overload of the same entity method that takes an id and a year.
        /// </summary>
        public DataTable LoadAgelgayInformationForAnnualLeaveGeneration()
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAgelgayInformationForAnnualLeaveGeneration();
        }
        /// <summary>
        /// The year is passed as a full DateTime; which part of it is compared is decided by the
        /// entity.
        /// </summary>
        public bool IsAnnualLeaveGenerated(int agelgayId,DateTime year)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadAgelgayInformationForAnnualLeaveGeneration(agelgayId,year);
        }

        /// <summary>
        /// Records a change of leave days together with the acting user id and a comment; nothing
        /// is returned.
        /// </summary>
        public void UpdateAnnualLeaveDays(int agelgayId, int numberOfDays, int userId, string comment)
        {
            AgelgayInformationEntity agInf = new AgelgayInformationEntity();
            agInf.UpdateAnnualLeaveDays(agelgayId,numberOfDays,userId,comment);
        }

        /// <summary>
        /// LoaAgelgayInformationForLetter and this method both take an employee id but forward to
        /// separate entity methods.
        /// </summary>
        public DataTable LoadEmployeInformationForRecitmentLetter(int employeeId)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.LoadEmployeInformationForRecitmentLetter(employeeId);
        }
        /// <summary>
        /// Searches by name and department together; the single-filter versions that follow let a
        /// caller pass only the filter it has.
        /// </summary>
        public DataTable SearchAgelgayInformationWithNameAndDepartment(string name, int department)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SearchAgelgayInformationWithNameAndDepartment(name, department);
        }
        public DataTable SearchAgelgayInformationWithName(string name)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SearchAgelgayInformationWithName(name);
        }
        public DataTable SearchAgelgayInformationWithDepartment(int department)
        {
            AgelgayInformationEntity agelgayInformationEntity = new AgelgayInformationEntity();
            return agelgayInformationEntity.SearchAgelgayInformationWithDepartment(department);
        }

        public DataTable LoadActiveAgelgayInformation()
        {
            AgelgayInformationEntity agInfo = new AgelgayInformationEntity();
            return agInfo.LoadActiveAgelgayInformation();
        }

        public DataTable LoadAgelgayInformationForFamilyAndReference()
        {
            AgelgayInformationEntity agInfo = new AgelgayInformationEntity();
            return agInfo.LoadAgelgayInformationForFamilyAndReference();
        }

        /// <summary>
        /// Creates the entity inline and returns its bool for the three ids.
        /// </summary>
        public bool UpdateEgedaInfo(int agelgayId, int SMETID, int bossId)
        {
            return new AgelgayInformationEntity().UpdateEgedaInfo(agelgayId, SMETID, bossId);
        }
    }
}
