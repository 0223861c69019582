/*
 * Passes the model-bound Exercices object straight to an ExerciceRepository for create, modify and
 * delete, and serves a paged listing. Save answers with the same object as camel-cased JSON, while
 * modify and delete return no content. The listing sorts with a Dynamic LINQ string expression and
 * reports the full total alongside one page of rows.
 */
using System.Linq;
using System.Web.Mvc;
using MvcApplication3.Models;
using System.Collections.Generic;
using System.Web.Routing;
using System.Data.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System.Linq.Expressions;
using System.Linq.Dynamic;

namespace MvcApplication3.Controllers
{
    public class ExerciceController : Controller
    {
        ExerciceRepository Repository = new ExerciceRepository();
        //
        // POST: /Exercice/ModifyExercice


        public ActionResult ModifyExercice(Exercices exercice)
        {
            Repository.ModifyExercice(exercice);
            return new EmptyResult();

        }

        //
        // POST: /Exercice/SaveExercice
        public ActionResult SaveExercice(Exercices exercice)
        {

            Repository.SaveExercice(exercice);

            return getJson(exercice);

        }

        //
        // POST: /Exercice/DeleteExercice
        public ActionResult DeleteExercice(Exercices exercice)
        {

            Repository.DeleteExercice(exercice);
            return new EmptyResult();

        }

        //
        // POST: /Exercice/GetExercicesDetails
        public ActionResult GetExercicesDetails(int page)
        {
            var pageSize = 10;
            var sortExpression = "NomExercices";

            var isDesc = false;
            // Dynamic LINQ parses the sort string. With isDesc false, the sort is ascending by
            // NomExercices, and Entity Framework needs an order before Skip.
            var query = Repository.Exercices.AsQueryable().OrderBy(sortExpression + (isDesc ? "descending" : ""));
           
            // Pages are one-based: page 3 skips 20 rows and takes rows 21 to 30.
            var List = query.Skip((page - 1) * pageSize).Take(pageSize);
        // Count runs on the sorted query without Skip and Take, so total is the whole row count,
        // for example 47 gives five pages of ten.
        var total = query.Count();
            var Result = new
            {
                total = total,
                data = List.Select(x => new { x.ExercicesId, x.NomExercices })
            };
            return Json(Result, JsonRequestBehavior.AllowGet);
        }

        //
        // Convert To Json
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
