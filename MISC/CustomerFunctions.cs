/*
 * Answers whether a given customer number belongs to a fixed, hard-coded set of customer numbers.
 * A single static method does the whole job with one switch and no state, so it can be called from
 * anywhere at any time. Adding or removing a customer means editing the case list and rebuilding;
 * nothing is read from a file or database.
 */
namespace MISC
{
    /// <summary>
    /// Static-only helper class with no fields; it is never meant to hold state, so every call
    /// gives the same answer for the same number.
    /// </summary>
    class CustomerFunctions
    {
      /// <summary>
      /// Returns true only when customerNumber equals one of the case labels below, and false for
      /// every other int, including zero and negative values; for example 10034 gives true while
      /// 10035 gives false.
      /// </summary>
      public static bool IsFamiliarCustomer(int customerNumber)
      {

        // Starts as false so that the result is already correct for any number not listed; the
        // default branch sets the same value again.
        bool ret = false;

        // A switch on an int with constant labels lets the compiler pick the lookup strategy, and
        // C# rejects duplicate case labels at compile time, so the same number cannot be entered
        // twice by mistake.
        switch (customerNumber)
        {
          // All labels from here down fall through to one shared body, since C# allows stacked
          // empty case labels; the numbers are kept in ascending order, which makes it easy to
          // check whether a number is already present before adding it.
          case 10034:
          case 10111:
          case 10125:
          case 10173: 
          case 10278: 
          case 10320: 
          case 10333: 
          case 10370: 
          case 10485: 
          case 10527: 
          case 10550: 
          case 10559: 
          case 10570:
          case 10599:
          case 10602: 
          case 10603: 
          case 10639: 
          case 10669: 
          case 10735: 
          case 10755: 
          case 10977: 
          case 20060: 
          case 20180: 
          case 20210: 
          case 20215: 
          case 20263: 
          case 20298: 
          case 20314: 
          case 20361: 
          case 20364:
          case 20423: 
          case 20500:
          case 20503:
          case 20532: 
          case 20616: 
          case 20617: 
          case 20634:
          case 20676:
          case 20680:
          case 20687:
          case 20769:
          case 20822: 
          case 20841: 
          case 20843: 
          case 20856:
           case 20864: 
           case 20958: 
           case 20967: 
          case 21046: 
          case 21055: 
          case 21220: 
          case 21251: 
          case 21253:
          case 21269:
          case 21385:
          case 21407:  
          case 21487: 
          case 21507: 
          case 21523: 
          case 21529: 
          case 21532: 
          case 21605: 
          case 21610: 
          case 21622: 
          case 21663: 
          case 21668:
          case 21697: 
          case 21720: 
          case 21808: 
          case 21820: 
          case 21832: 
          case 21939: 
          case 21946: 
          case 22018: 
          case 22072: 
          case 22097:
          case 22130:
          case 22238:
          case 22265:
          case 22393:
          case 22396: 
          case 22472: 
          case 22479:
          case 22482:
          case 22502:
          case 22555:
          case 22571:
          case 22633:
          case 22638:
          case 22675:
          case 22705:
          case 22713:          
          case 22874:
          case 22905:
          case 22947:
          case 22951:
          case 23002:
          case 23040:
          case 23048:
          case 23116:
          case 23135:
          case 23179:
          case 23200:
          case 23263:
          case 23350:
          case 23352:
          case 23416:
          case 23441:
          case 23723: 
          case 23843: 
          case 23891: 
          case 23934: 
          case 23953:  
          case 23976: 
          case 24145: 
          case 24181:
          case 24233:
          case 24243:
          case 24278:
          case 24288:
          case 24351: 
          case 24363:
          case 24378:
          case 24389:
          case 24430: 
          case 24474:
          case 24538:
          case 24545:
          case 24551:
          case 24557:
          case 24559:
          case 24590:
          case 24595:
          case 24613: 
          case 24616:
          case 24719: 
          case 24729: 
          case 24763: 
          case 24770:
          case 24776:
          case 24786:
          case 24787:
          case 24799:
          case 24804:
          case 24831:
          case 24845:
          case 24863:
          case 24865:
          case 24877:
          case 24905:
          case 24909:
          case 24925: 
          case 24931:  
          case 24933:
          case 24934:
          case 24935:
          case 24940: 
          case 24948: 
          case 24980: 
          case 24987: 
          case 24988:
          case 24997: 
          case 24999: 
          case 25003: 
          case 25007: 
          case 25015: 
          case 25028: 
          case 25032: 
          case 25060: 
          case 25071:
          case 25080:        
          case 25087: 
          case 25088: 
          case 25106: 
          case 25126: 
          case 25127: 
          case 25133:
          case 25135:
          case 25148:
          case 25158:
          case 25175: 
          case 25176: 
          case 25191: 
          case 25197: 
          case 25198: 
          case 25205: 
          case 25211:           
          case 25221: 
          case 25232: 
          case 25241: 
          case 25250: 
          case 25263: 
          case 25266: 
          case 25271: 
          case 25278: 
          case 25280: 
          case 25284: 
          case 25287: 
          case 25288: 
          case 25301: 
          case 25302: 
          case 25303: 
          case 25307: 
          case 25311: 
          case 25313: 
          case 25318: 
          case 25319: 
          case 25320:
          case 25325:
          case 25334:
          case 25336:
          case 25347:
          case 25349:
          case 25354: 
          case 25360: 
          case 25361: 
          case 25362: 
          case 25370: 
          case 25374: 
          case 25376: 
          case 25383: 
          case 25384: 
          case 25391: 
          case 25397:
          case 25399: 
          case 25405: 
          case 25406: 
          case 25412: 
          case 25422: 
          case 25425: 
          case 25426: 
          case 25428: 
          case 25434: 
          case 25441:
          case 25449: 
          case 25451: 
          case 25455: 
          case 25457: 
          case 25461: 
          case 25463: 
          case 25470: 
          case 25472: 
          case 25474: 
          case 25481: 
          case 25483:
          case 25485:
          case 25487: 
          case 25492: 
          case 25493: 
          case 25495: 
          case 25496: 
          case 25499: 
          case 25502: 
          case 25503:          
          case 25525:
          case 25530:
          case 25532:
          case 25535:
          case 25536:
          case 25538:
          case 25547:
          case 25554:
          case 25562:
          case 26002:
            // Reached by every listed number; this is the only place the result becomes true.
            ret = true;
            break;
          // Catches every value not listed above, so the method never throws and never needs a
          // range check on its input.
          default:
            ret = false;
            break;
        }

        // The single exit point returns whichever value the switch assigned.
        return ret;

      }
    
    }
}
