/*
 * Passes Kifya records and Wochi process decisions through to LiyuLiyuKifyawochEntity, building a
 * new entity per call and returning its result unchanged. Nothing is validated here, so empty or
 * null dictionaries and unknown ids are left to the entity.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.FinancialEntities;

namespace ZENNORIA.FinancialControllers
{
    public class LiyuLiyuKifyawochController
    {
        /// <summary>
        /// SavaKifyaData uses the same spelling as the entity method it calls, so both names must
        /// change together.
        /// </summary>
        public bool SavaKifyaData(Dictionary<string, string> kData)
        {
            LiyuLiyuKifyawochEntity nmEntity = new LiyuLiyuKifyawochEntity();
            return nmEntity.SavaKifyaData(kData);
        }

        public DataTable LoadKifyaInformation()
        {
            LiyuLiyuKifyawochEntity nmEntity = new LiyuLiyuKifyawochEntity();
            return nmEntity.LoadKifyaInformation();
        }

        public DataTable LoadKifyaInformation(int kifyId)
        {
            LiyuLiyuKifyawochEntity nmEntity = new LiyuLiyuKifyawochEntity();
            return nmEntity.LoadKifyaInformation(kifyId);
        }

        public bool UpdateKifyaData(Dictionary<string, string> kData)
        {
            LiyuLiyuKifyawochEntity nmEntity = new LiyuLiyuKifyawochEntity();
            return nmEntity.UpdateKifyaData(kData);
        }

        /// <summary>
        /// AssureWochiProcess and CancelWochiProcess take the same three values: the process id,
        /// the acting user id and the confirmation date as a string. They differ only in which
        /// entity method receives them.
        /// </summary>
        public bool AssureWochiProcess(int wochiId, int userId, string fConfirmationDate)
        {
            LiyuLiyuKifyawochEntity nmEntity = new LiyuLiyuKifyawochEntity();
            return nmEntity.AssureWochiProcess(wochiId, userId, fConfirmationDate);
        }

        public bool CancelWochiProcess(int wochiId, int userId, string fConfirmationDate)
        {
            LiyuLiyuKifyawochEntity nmEntity = new LiyuLiyuKifyawochEntity();
            return nmEntity.CancelWochiProcess(wochiId, userId, fConfirmationDate);
        }
    }
}
