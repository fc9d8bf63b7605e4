using System.Collections.Generic;
using BridaRa.RegistrationEntity;
using System.Data;

namespace ZENNORIA.RegistrationController
{
   /// <summary>
   /// Stateless pass-through to FamilyRelationshipEntity.
   /// </summary>
   public class FamilyRelationshipController
    {
      /// <summary>
      /// //load all family relationship data
      /// </summary>
      /// <returns></returns>
       public DataTable LoadFamilyRelationshipData()
       {
           FamilyRelationshipEntity familyRelationshipEntity = new FamilyRelationshipEntity();
           return familyRelationshipEntity.LoadFamilyRelationshipData();
       }

       /// <summary>
       /// To keep relationship names distinct, a caller can check IsGivenDataUnique first; this
       /// method itself makes no such check.
       /// </summary>
       public bool SaveRelationship(Dictionary<string, string> familyRelationshipData)
       {
           FamilyRelationshipEntity familyRelationshipEntity = new FamilyRelationshipEntity();
           return familyRelationshipEntity.SaveRelationship(familyRelationshipData);
       }

       /// <summary>
       /// update already saved data
       /// </summary>
       /// <param name="updatedFamilyRelationshipData"></param>
       /// <returns></returns>
       public bool UpdateFamilyRelationshipData(Dictionary<string,string> updatedFamilyRelationshipData)
       {
           FamilyRelationshipEntity familyRelationshipEntity = new FamilyRelationshipEntity();
         return  familyRelationshipEntity.UpdateRelationship(updatedFamilyRelationshipData);
       }

       /// <summary>
       /// //load spcific data by id
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public DataTable LoadFamilyRelationshipData(int id)
       {
           FamilyRelationshipEntity familyRelationshipEntity = new FamilyRelationshipEntity();
           return familyRelationshipEntity.LoadFamilyRelationshipData(id);
       }
       /// <summary>
       /// checking Given Data if it is unique
       /// </summary>
       /// <param name="name"></param>
       /// <returns></returns>
       public bool IsGivenDataUnique(string name)
       {
           FamilyRelationshipEntity familyRelationshipEntity = new FamilyRelationshipEntity();
           return familyRelationshipEntity.IsGivenDataUnique(name);
       }
    }
}
