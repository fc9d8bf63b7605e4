/*
 * Forwards Wochi requests to LiyuliyuWochiwochEntity: saving and updating records, listing them
 * for a boss, recording the boss's decision, listing unconfirmed and confirmed entries, and
 * loading one withdrawal for a letter. Each call builds its own entity and returns the entity's
 * result as is, so the controller holds no state between these steps.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.FinancialEntities;

namespace ZENNORIA.FinancialControllers
{
    public class LiyuliyuWochiwochController
    {
        public bool SaveLiyuLiyuWochi(Dictionary<string, string> lwData)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.SaveLiyuLiyuWochi(lwData);
        }

        public DataTable LoadLiyuLiyuWochiInformation()
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadLiyuLiyuWochiInformation();
        }

        public DataTable LoadLiyuLiyuWochiInformation(int lwId)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadLiyuLiyuWochiInformation(lwId);
        }

        /// <summary>
        /// Exposed as UpdateLiyuLiyu, a shorter name than SaveLiyuLiyuWochi, and forwards to the
        /// entity method of the same name.
        /// </summary>
        public bool UpdateLiyuLiyu(Dictionary<string, string> lwData)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.UpdateLiyuLiyu(lwData);
        }

        public DataTable LoadWOchiInformationForBoss()
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadWOchiInformationForBoss();
        }

        public DataTable LoadWOchiInformationForBoss(int wochiId)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadWOchiInformationForBoss(wochiId);
        }

        /// <summary>
        /// The decision arrives as a dictionary; which keys it must hold is fixed by the entity,
        /// not checked here.
        /// </summary>
        public bool SendBossWochiConfirmationData(Dictionary<string, string> bossData)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.SendBossWochiConfirmationData(bossData);
        }

        public DataTable LoadBossUnConfirmedWochiInformationForBoss()
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadBossUnConfirmedWochiInformationForBoss();
        }

        /// <summary>
        /// Confirmed and unconfirmed lists come from two separate entity methods rather than from
        /// one call with a flag.
        /// </summary>
        public DataTable LoadBossConfirmedWochiInformationForBoss()
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadBossConfirmedWochiInformationForBoss();
        }

        /// <summary>
        /// The capital O in COnfirmed makes this a separate name rather than an overload of
        /// LoadBossConfirmedWochiInformationForBoss; the spelling matches the entity method it
        /// calls.
        /// </summary>
        public DataTable LoadBossCOnfirmedWochiInformationForBoss(int wochiId)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadBossCOnfirmedWochiInformationForBoss(wochiId);
        }

        public DataTable LoadWithdrawalInformationForLetter(int withdrawalId)
        {
            LiyuliyuWochiwochEntity lwEntity = new LiyuliyuWochiwochEntity();
            return lwEntity.LoadWithdrawalInformationForLetter(withdrawalId);
        }
    }
}
