/*
 * Reads and writes the agelglot_zerf lookup table through DataAccess, and maps names to ids and
 * ids back to names.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntity
{
    public class AgelglotZerfEntity
    {
        public DataTable LoadAgelglotZerfData()
        {
            return DataAccess.Query("SELECT * FROM agelglot_zerf ORDER BY name");
        }

        public DataTable LoadAgelglotZerfData(int id)
        {
            return DataAccess.Query("SELECT * FROM agelglot_zerf WHERE id = @p0", id);
        }

        public bool SaveAgelgilotzerfData(Dictionary<string, string> agelglotZerfData)
        {
            return DataAccess.Insert("agelglot_zerf", agelglotZerfData) > 0;
        }

        public bool UpdateAgelgilotZerfData(Dictionary<string, string> updatedAgelglotZerf)
        {
            return DataAccess.Update("agelglot_zerf", updatedAgelglotZerf);
        }

        /// <summary>
        /// True when no row, the one being edited included, already has exactly this name.
        /// </summary>
        public bool IsGivenDataUnique(string name)
        {
            return DataAccess.Scalar("SELECT 1 FROM agelglot_zerf WHERE name = @p0", name) == null;
        }

        public string GetSiraZerfByValue(int value)
        {
            // An id with no row gives an empty string instead of null.
            return (string)DataAccess.Scalar("SELECT name FROM agelglot_zerf WHERE id = @p0", value) ?? "";
        }

        public int GetIdByName(string name)
        {
            // Convert.ToInt32 turns a null result into 0, so an unknown name yields 0.
            return Convert.ToInt32(DataAccess.Scalar("SELECT id FROM agelglot_zerf WHERE name = @p0", name));
        }
    }
}
