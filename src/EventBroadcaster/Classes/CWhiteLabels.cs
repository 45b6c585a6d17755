/*
 * Picks the display name by comparing the executing assembly's name against known build names,
 * falling back to a default when none matches.
 */
namespace EventBroadcaster.Classes
{
    class CWhiteLabels
    {
        /// <summary>
        /// Returns Project name
        /// </summary>
        /// <returns></returns>
        public string GetProjectName()
        {
            //Get project name
            string DLL_Name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            //Default Project name
            string ProjectName = "Connections Extractor";
            // For Connections Extractor DLL name is Connections Extractor
            if (DLL_Name == "Connections Extractor")
            {
                // The comparison is exact and case-sensitive, so a renamed assembly only gets its
                // own name if it matches here.
                ProjectName = "Connections Extractor";
            }

            // Unmatched assembly names return the default.
            return ProjectName;
        }
    }
}
