/*
 * Three-state radio test result; Not_Tested is 0, so it is the enum's default value.
 */
namespace ConfigAdvisorUI.Model
{
    public enum RadioTestStatus { Not_Tested = 0, Successfully_Tested, Unsuccessfully_Tested};
}
