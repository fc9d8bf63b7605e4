using System.Collections.Generic;

namespace BridaRa
{
    /// <summary>
    /// The step that every request passing through the boss shares: the boss decides a 'requested' row only.
    /// </summary>
    internal static class RequestSteps
    {
        /// <summary>
        /// bossData holds "id", "decision" ('confirmed' or 'rejected') and the columns boss_name, boss_date, boss_comment.
        /// </summary>
        public static bool BossDecides(string table, Dictionary<string, string> bossData)
        {
            return DataAccess.Execute("UPDATE " + table + " SET status = 'boss-' || @p0, boss_name = @p1, boss_date = @p2, boss_comment = @p3"
                + " WHERE id = @p4 AND status = 'requested' AND @p0 IN ('confirmed', 'rejected')", bossData.GetValueOrDefault("decision"),
                bossData.GetValueOrDefault("boss_name"), bossData.GetValueOrDefault("boss_date"), bossData.GetValueOrDefault("boss_comment"),
                bossData.GetValueOrDefault("id"));
        }
    }
}
