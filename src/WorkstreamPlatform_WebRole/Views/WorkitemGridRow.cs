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
                string std = "http://chart.apis.google.com/chart?chs=50x50&cht=p";
                double a = (this.RemainingDays * 8.0) + this.RemainingHours;
                double c = 0.0;
                double b;
                if (this.effort != 0)
                {
                    c = Math.Ceiling(a * 100.0 / this.effort);
                }
                else
                {
                    c = 0;
                }
                b = 100 - c;
                std = std + "&chd=t:";
                std = std + c;
                std = std + ",";
                std = std + b;
                return std;
			}
            set 
			{  			
			}        
		}
    }
}
