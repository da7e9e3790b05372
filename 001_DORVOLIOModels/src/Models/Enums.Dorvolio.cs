namespace DORVOLIO.Models.Restaurant
{

}
