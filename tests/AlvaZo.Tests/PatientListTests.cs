using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace AlvaZo.Tests
{
    // The Historical Data View sorts the Manager's patient list as its sort box says.
    public class PatientListTests
    {
        [Fact]
        public void PatientListSortsByTheChosenColumnAndDirection()
        {
            var list = new List<PatientListResponse>
            {
                new PatientListResponse { patientID = "B2", firstName = "Ann", lastName = "Young" },
                new PatientListResponse { patientID = "A1", firstName = "Cid", lastName = "Adams" },
                new PatientListResponse { patientID = "C3", firstName = "Bo", lastName = "Moss" },
            };
            int mode = HistoricalDataPanel.sortMode;
            try
            {
                HistoricalDataPanel.sortMode = 0;
                list.Sort();
                Assert.Equal(new[] { "A1", "B2", "C3" }, list.Select(p => p.patientID));
                HistoricalDataPanel.sortMode = 5;
                list.Sort();
                Assert.Equal(new[] { "Young", "Moss", "Adams" }, list.Select(p => p.lastName));
            }
            finally
            {
                HistoricalDataPanel.sortMode = mode;
            }
        }
    }
}
