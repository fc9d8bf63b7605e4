/*
 * Forwards house allocation saves, updates and lookups to OfficeHomeAllocationsEntity. Each method
 * creates a new entity for that single call and returns its bool or DataTable untouched. The
 * controller keeps no state and adds no validation of its own.
 */
using System.Collections.Generic;
using BridaRa.AllocationEntities;
using System.Data;


namespace ZENNORIA.AllocationControllers
{
   public class OfficeHomeAllocationsControllers
    {

       public bool SaveAlloacatedHouseData(Dictionary<string, string> haData)
       {
           OfficeHomeAllocationsEntity officeHousAllocationRegistrationEntity = new OfficeHomeAllocationsEntity();
        return   officeHousAllocationRegistrationEntity.SaveAlloacatedHouseData(haData);
       }

       public DataTable LoadAllocatedouseInformation()
       {
           OfficeHomeAllocationsEntity officeHousAllocationRegistrationEntity = new OfficeHomeAllocationsEntity();
           return officeHousAllocationRegistrationEntity.LoadAllocatedouseInformation();
       }

       public DataTable LoadAllocatedouseInformation(int id)
       {
           OfficeHomeAllocationsEntity officeHousAllocationRegistrationEntity = new OfficeHomeAllocationsEntity();
           return officeHousAllocationRegistrationEntity.LoadAllocatedouseInformation(id);
       }

       /// <summary>
       /// The update takes the same dictionary-shaped input as the save. The keys the entity reads
       /// are not checked here, and its exceptions reach the caller.
       /// </summary>
       public bool UpdateAlloacatedHouseData(Dictionary<string, string> haData)
       {
           OfficeHomeAllocationsEntity officeHousAllocationRegistrationEntity = new OfficeHomeAllocationsEntity();
           return officeHousAllocationRegistrationEntity.UpdateAlloacatedHouseData(haData);
       }
    }
}
