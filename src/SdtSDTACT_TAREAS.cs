/*
 * Holds two strings and two dates as a user data type. Each gxTpr_ property reads or writes its
 * own protected field as given, with no check or conversion. The parameterless constructor starts
 * the strings as empty and the dates as DateTime.MinValue, so a new instance holds no null until a
 * setter stores one. The constructor that takes a context only chains to it and does not keep the
 * context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtSDTACT_TAREAS : GxUserType
   {
      public SdtSDTACT_TAREAS( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTACT_TAREAS_Cactcod = "";
         gxTv_SdtSDTACT_TAREAS_Cactdes = "";
         // DateTime.MinValue serves as the empty date: LocalUtil's TToC and DToC format it as an
         // empty string.
         gxTv_SdtSDTACT_TAREAS_Cactfchini = DateTime.MinValue;
         gxTv_SdtSDTACT_TAREAS_Cactfchfin = DateTime.MinValue;
      }

      public SdtSDTACT_TAREAS( IGxContext context ) : this( )
      {
      }

      public string gxTpr_Cactcod
      {
         get {
            return gxTv_SdtSDTACT_TAREAS_Cactcod ;
         }

         set {
            gxTv_SdtSDTACT_TAREAS_Cactcod = value;
         }

      }

      public string gxTpr_Cactdes
      {
         get {
            return gxTv_SdtSDTACT_TAREAS_Cactdes ;
         }

         set {
            gxTv_SdtSDTACT_TAREAS_Cactdes = value;
         }

      }

      public DateTime gxTpr_Cactfchini
      {
         get {
            return gxTv_SdtSDTACT_TAREAS_Cactfchini ;
         }

         set {
            gxTv_SdtSDTACT_TAREAS_Cactfchini = value;
         }

      }

      public DateTime gxTpr_Cactfchfin
      {
         get {
            return gxTv_SdtSDTACT_TAREAS_Cactfchfin ;
         }

         set {
            gxTv_SdtSDTACT_TAREAS_Cactfchfin = value;
         }

      }

      protected string gxTv_SdtSDTACT_TAREAS_Cactcod ;
      protected string gxTv_SdtSDTACT_TAREAS_Cactdes ;
      protected DateTime gxTv_SdtSDTACT_TAREAS_Cactfchini ;
      protected DateTime gxTv_SdtSDTACT_TAREAS_Cactfchfin ;
   }

}
