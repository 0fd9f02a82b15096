/*
 * Exposes create, read, update and delete operations over the AandroidConversions set of a
 * ScratchEntities context as Web API actions. Every action works through the one context held in
 * db and writes with SaveChangesAsync, and the context is released when the controller is
 * disposed. Get, Put and Delete locate rows by the id key. Post answers with a Created response
 * whose location is built from the DefaultApi route.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using SoapUIWebAPI.Models;

namespace SoapUIWebAPI.Controllers
{
    public class AandroidConversionsController : ApiController
    {
        /// <summary>
        /// One context per controller instance, shared by every action and released in Dispose.
        /// </summary>
        private ScratchEntities db = new ScratchEntities();

        // GET: api/AandroidConversions
        public IQueryable<AandroidConversion> GetAandroidConversions()
        {
            // The query is not run here; it runs when the result is enumerated for the response.
            return db.AandroidConversions;
        }

        // GET: api/AandroidConversions/5
        [ResponseType(typeof(AandroidConversion))]
        public async Task<IHttpActionResult> GetAandroidConversion(int id)
        {
            // FindAsync looks the row up by primary key and yields null when none matches, which
            // this action turns into a 404.
            AandroidConversion aandroidConversion = await db.AandroidConversions.FindAsync(id);
            if (aandroidConversion == null)
            {
                return NotFound();
            }

            return Ok(aandroidConversion);
        }

        // PUT: api/AandroidConversions/5
        [ResponseType(typeof(void))]
        public async Task<IHttpActionResult> PutAandroidConversion(int id, AandroidConversion aandroidConversion)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The route id must equal the body's id, so a body with id 5 sent to
            // api/AandroidConversions/6 gets a 400.
            if (id != aandroidConversion.id)
            {
                return BadRequest();
            }

            // Marking the whole entity Modified makes the save write every column from the posted
            // body, without loading the row first.
            db.Entry(aandroidConversion).State = EntityState.Modified;

            try
            {
                await db.SaveChangesAsync();
            }
            catch (DbUpdateConcurrencyException)
            {
                // A concurrency failure where the row no longer exists becomes a 404; any other
                // concurrency failure is rethrown.
                if (!AandroidConversionExists(id))
                {
                    return NotFound();
                }
                else
                {
                    throw;
                }
            }

            return StatusCode(HttpStatusCode.NoContent);
        }

        // POST: api/AandroidConversions
        [ResponseType(typeof(AandroidConversion))]
        public async Task<IHttpActionResult> PostAandroidConversion(AandroidConversion aandroidConversion)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            db.AandroidConversions.Add(aandroidConversion);
            await db.SaveChangesAsync();

            // The id is read after the save, so the location carries any key value set during it.
            return CreatedAtRoute("DefaultApi", new { id = aandroidConversion.id }, aandroidConversion);
        }

        // DELETE: api/AandroidConversions/5
        [ResponseType(typeof(AandroidConversion))]
        public async Task<IHttpActionResult> DeleteAandroidConversion(int id)
        {
            AandroidConversion aandroidConversion = await db.AandroidConversions.FindAsync(id);
            if (aandroidConversion == null)
            {
                return NotFound();
            }

            db.AandroidConversions.Remove(aandroidConversion);
            await db.SaveChangesAsync();

            return Ok(aandroidConversion);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }

        private bool AandroidConversionExists(int id)
        {
            // Counts matching rows in the database, so it can tell whether the row still exists
            // after the failed save.
            return db.AandroidConversions.Count(e => e.id == id) > 0;
        }
    }
}
