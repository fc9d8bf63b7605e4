/*
 * Forwards save, load, update and removal calls to MedebegnaZewotirAllocationEntity, creating a
 * fresh entity for each call so that nothing is kept between calls. Save and update send a field
 * dictionary and a DataTable together in one call, and any pairing of the two is left to the
 * entity.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.AllocationEntities;


namespace ZENNORIA.AllocationControllers
{
    public class MedebegnaZewotirAllocationController
    {
        public bool SaveMedebegnaAgelgayData(Dictionary<string, string> aData, DataTable aMedib)
        {
            MedebegnaZewotirAllocationEntity azEntity = new MedebegnaZewotirAllocationEntity();
            return azEntity.SaveMedebegnaAgelgayData(aData,aMedib);
        }

        public DataTable LoadMedebegnaAgelgayInformation()
        {
            MedebegnaZewotirAllocationEntity azEntity = new MedebegnaZewotirAllocationEntity();
            return azEntity.LoadMedebegnaAgelgayInformation();
        }
        /// <summary>
        /// Spelled LoaMedebegnaAgelgayInformation here but calls the entity's
        /// LoadMedebegnaAgelgayInformation(personId), so callers must use this spelling to reach
        /// the per-person load.
        /// </summary>
        public DataTable LoaMedebegnaAgelgayInformation(int personId)
        {
            MedebegnaZewotirAllocationEntity azEntity = new MedebegnaZewotirAllocationEntity();
            return azEntity.LoadMedebegnaAgelgayInformation(personId);
        }

        public DataTable LoadMidebData(int agelglotId)
        {
            MedebegnaZewotirAllocationEntity azEntity = new MedebegnaZewotirAllocationEntity();
            return azEntity.LoadMidebData(agelglotId);
        }

        /// <summary>
        /// Returns nothing, so callers get no result saying whether anything was removed; only an
        /// exception from the entity would signal a problem.
        /// </summary>
        public void RemoveFromAllocations(int personId)
        {
            MedebegnaZewotirAllocationEntity azEntity = new MedebegnaZewotirAllocationEntity();
            azEntity.RemoveFromAllocations(personId);
        }

        public bool UpdateMedebegnaAgelgayData(Dictionary<string, string> aData, DataTable aMedib)
        {
            MedebegnaZewotirAllocationEntity azEntity = new MedebegnaZewotirAllocationEntity();
            return azEntity.UpdateMedebegnaAgelgayData(aData,aMedib);
        }
    }
}
