/*
 * Forwards save, load and update calls for Mebea records to NiwayeMebeaEntity, creating a new
 * entity for each call and returning its bool or DataTable unchanged.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.FinancialEntities;


namespace ZENNORIA.FinancialControllers
{
    public class NiwayeMebeaController
    {
        /// <summary>
        /// SavaMebea uses the entity's spelling; nmData is not checked here before it is handed on.
        /// </summary>
        public bool SavaMebea(Dictionary<string, string> nmData)
        {
            NiwayeMebeaEntity nmEntity = new NiwayeMebeaEntity();
            return nmEntity.SavaMebea(nmData);
        }

        public DataTable LoadMebeaInformation()
        {
            NiwayeMebeaEntity nmEntity = new NiwayeMebeaEntity();
            return nmEntity.LoadMebeaInformation();
        }

        /// <summary>
        /// Passing nmId is what selects the entity's single-record load instead of the full list.
        /// </summary>
        public DataTable LoadMebeaInformation(int nmId)
        {
            NiwayeMebeaEntity nmEntity = new NiwayeMebeaEntity();
            return nmEntity.LoadMebeaInformation(nmId);
        }

        public bool UpdateMebea(Dictionary<string, string> nmData)
        {
            NiwayeMebeaEntity nmEntity = new NiwayeMebeaEntity();
            return nmEntity.UpdateMebea(nmData);
        }
    }
}
