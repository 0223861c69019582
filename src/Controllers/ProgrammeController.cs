/*
 * Saves, edits and deletes programmes by handing the model-bound Programme to a
 * ProgrammeRepository held for the controller's lifetime. Save answers with the same object
 * serialized as camel-cased JSON. Modify and delete answer with an empty response.
 */
using System.Web.Mvc;
using MvcApplication3.Models;
using System.Web.Routing;
using System.Data.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MvcApplication3.Controllers 
{
    public class ProgrammeController : Controller
    {

        private readonly ProgrammeRepository _repository = new ProgrammeRepository();

        //
        // POST: /Programme/Modifyprogramme
        public ActionResult Modifyprogramme(Programme prog)
        {
            _repository.Modifyprogramme(prog);
            return new EmptyResult();

        }

        //
        // POST: /Programme/Saveprogramme
        public ActionResult Saveprogramme(Programme prog)
        {
            _repository.Saveprogramme(prog);
            // Serialization happens after the repository call, so the JSON shows the object as it
            // stands once Saveprogramme returns.
            return getJson(prog);

        }

        //
        // POST: /Programme/Deleteprogramme
        public ActionResult Deleteprogramme(Programme prog)
        {
            _repository.Deleteprogramme(prog);
            return new EmptyResult();

        }

        //
        // Convert To Json
        private ActionResult getJson<TEntity>(TEntity obj)
        {
            // The camel-case resolver lowercases the first letter of each property name, so a
            // property named Nom is written as nom in the content.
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
