/*
 * At application start, sets up the default route and installs a controller factory. The factory
 * gives UserController and DiaryController newly built repositories and sends every other
 * controller type to the standard factory.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using Term_Project.Controllers;
using Term_Project.Models;

namespace Term_Project
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // Missing segments fall back to home/Index, so "/" reaches the home controller's Index
            // action, and id may be left out.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "home", action = "Index", id = UrlParameter.Optional });
            // Must run at start so that every request's controller is built by the factory below.
            ControllerBuilder.Current.SetControllerFactory(new ControllerFactory());
        }
    }

    /// <summary>
    /// Hands UserController and DiaryController the repositories their constructors ask for.
    /// </summary>
    public class ControllerFactory : DefaultControllerFactory
    {
        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            // New repository instances are built for each controller this factory creates, so this
            // code shares no repository between requests.
            if (controllerType == typeof(UserController))
                return new UserController(new UserRepository(), new TagRepository(), new QuestionRepository(),
                    new CommentRepository(), new CodeRepository(), new AnswerRepository());
            if (controllerType == typeof(DiaryController))
                return new DiaryController(new DiaryInterfaceImplementer());
            return base.GetControllerInstance(requestContext, controllerType);
        }
    }
}
