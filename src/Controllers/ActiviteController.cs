/*
 * Answers requests for rounds and teams with camel-cased JSON read from an ActiviteRepository. The
 * exercise actions here do not touch the repository: modify and save return null, and delete
 * returns an EmptyResult.
 */
using System.Web.Mvc;
using MvcApplication3.Models;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MvcApplication3.Controllers
{
    public class ActiviteController : Controller
    {
        /// <summary>
        /// MVC's default factory builds a controller per request, so this repository lives only for
        /// that request.
        /// </summary>
        ActiviteRepository Repository = new ActiviteRepository();
        //
        // POST: /Activite/ModifyExercice
        public ActionResult ModifyExercice(Exercices exercice)
        {
            return null;

        }

        //
        // POST: /Activite/SaveExercice
        public ActionResult SaveExercice(Exercices exercice)
        {

            return null;

        }

        //
        // POST: /Activite/DeleteExercice
        public ActionResult DeleteExercice(Exercices exercice)
        {

            return new EmptyResult();

        }
        public ActionResult GetRounds()

        {
            return getJson(Repository.Rounds);
        }

        public ActionResult GetTeams()

        {
            return getJson(Repository.Teams);
        }

        /// <summary>
        /// Serializes with Json.NET using camel-case names, so ExercicesId is sent as exercicesId.
        /// The text is returned as application/json content instead of going through
        /// Controller.Json.
        /// </summary>
        private ActionResult getJson<TEntity>(TEntity obj)
        {
            var jss = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            var result = new ContentResult
            {
                Content = JsonConvert.SerializeObject(obj, jss),
                ContentType = "application/json"
            };
            return result;
        }
    }
}
