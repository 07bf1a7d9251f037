/*
 * Hands back the Giss dictionary list by passing each request straight to GissDataService's static
 * method; the class keeps no state.
 */
using System.Collections.Generic;
using GeezMedbileGis.Models;

namespace GeezMedbileGis.Services
{
    public class DbService
    {
        public DbService() { }
        public List<GissDictionary> GetGissList()
        {
            return GissDataService.GetGissList();
        }
    }
}
