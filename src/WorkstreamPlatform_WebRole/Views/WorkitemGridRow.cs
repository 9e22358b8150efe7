/*
 * Extends Workitem with grid-row data for a view: status and sprint option lists, a sprint model,
 * an effort figure and a computed pie-chart URL showing remaining work as a share of effort.
 */
using System;
using System.ComponentModel;
using Microsoft.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using WorkstreamPlatform_WebRole.Models;
using System.Collections.Generic;
using System.Web.Mvc;


namespace WorkstreamPlatform_WebRole.Views
{
    public class WorkitemGridRow : Workitem
    {
        public IEnumerable<SelectListItem> statusSelection;
        public IEnumerable<SelectListItem> sprintSelection;

        [UIHint("SprintSelection")]
        public WorkstreamPlatform_WebRole.Models.Sprint SprintModel { get; set; }


        // Work effort
        [ReadOnly(true)]  // not changeable
        public double effort { get; set; }

        // Virtual column - not stored
        [ReadOnly(true)]  // not changeable
        public string chartlet { 
			get
			{
                string url = "http://chart.apis.google.com/chart?chs=50x50&cht=p";
                // Converts remaining work to hours at eight per day, so 1 day and 4 hours gives
                // 12.
                double hours = (this.RemainingDays * 8.0) + this.RemainingHours;
                double share = 0.0;
                double rest;
                if (this.effort != 0)
                {
                    // Percentage rounded up: with effort 24 and 12 hours, the data becomes
                    // t:50,50. Zero effort yields 0 and 100.
                    share = Math.Ceiling(hours * 100.0 / this.effort);
                }
                else
                {
                    share = 0;
                }
                rest = 100 - share;
                url = url + "&chd=t:";
                url = url + share;
                url = url + ",";
                url = url + rest;
                return url;
			}
            // Assignments are ignored, so the URL is always recomputed.
            set 
			{  			
			}        
		}
    }
}
