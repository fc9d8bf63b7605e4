/*
 * Forwards Maereg lookup operations to MaeregEntity, building a fresh entity for each call and
 * returning its DataTable or bool unchanged.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace ZENNORIA.RegistrationController
{
    public class MaeregController
    {
        public DataTable LoadMaeregData()
        {
            MaeregEntity MaeregEntitiy = new MaeregEntity();
            return MaeregEntitiy.LoadMaeregData();
        }

        /// <summary>
        /// The parameter is spelled mearegData, unlike the class name, and is passed to
        /// SaveMaeregData as is.
        /// </summary>
        public bool SaveMaeregData(Dictionary<string,string> mearegData)
        {
            MaeregEntity MaeregEntitiy = new MaeregEntity();
            return MaeregEntitiy.SaveMaeregData(mearegData);
        }

        public bool UpdateMaeregData(Dictionary<string,string> updatedMaeregData) 
        {
            MaeregEntity MaeregEntitiy = new MaeregEntity();
            return MaeregEntitiy.UpdateMaeregData(updatedMaeregData);
        }

        public DataTable LoadMaeregData(int id)
        {
            MaeregEntity MaeregEntitiy = new MaeregEntity();
            return MaeregEntitiy.LoadMaeregData(id);
        }

        /// <summary>
        /// Uniqueness is checked by name alone and kept separate from save and update.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            MaeregEntity MaeregEntitiy = new MaeregEntity();
            return MaeregEntitiy.IsGivenDataUnique(name);
        }
    }
}
